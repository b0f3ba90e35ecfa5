/*
 * The constructor fills LocalAccountDic from the JSON array in the file, or leaves it empty when
 * there is no file. UpdateDataToToLocalDisk then rebuilds the list from the server's accounts and
 * writes it back whole. Both build the path through the DataSysLocalAccount data system, so that
 * system must be registered before Instance is first read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LittleEmpire2.GameLogic.Storage;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The accounts kept on this device, in local.data under the local account's record folder:
    /// read once when Instance is first asked for, written again on each update.
    /// </summary>
    public class LocalAccountInfoItem
    {
        /// <summary>
        /// Each public field matches one PBViewUserAccount field copied in UpdateDataToToLocalDisk.
        /// A field added here stays at its default unless that copy sets it.
        /// </summary>
        [Serializable]
        public class LocalAccItem
        {
            public long Id;
            public string Email;
            public string Password;
            public bool RegFinished;
            public int LastServerId;
            public string LastServerName;
            public string LastUserName;
            public int DeviceId;
            public string ChannelName;
            public int ChannelUserId;
            public int DeviceModel;
        }

        private static LocalAccountInfoItem instance;

        public static LocalAccountInfoItem Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LocalAccountInfoItem();
                }
                return instance;
            }
        }

        /// <summary>
        /// Order follows the file after loading, and the dictionary's enumeration order after an
        /// update.
        /// </summary>
        public List<LocalAccItem> LocalAccountDic = new List<LocalAccItem>();

        private LocalAccountInfoItem()
        {
            string fileName = FilePath();
            if (File.Exists(fileName))
            {
                // If the JSON reads as null, the ?? gives AddRange an empty array, so the list
                // stays empty rather than throwing.
                LocalAccountDic.AddRange(JsonHelper.FromJson<LocalAccItem>(File.ReadAllText(fileName)) ?? new LocalAccItem[0]);
            }
        }

        /// <summary>
        /// Built again on every call from GetLocalRecordPath plus the user-info file name. The
        /// explicit cast throws if the registered system is not a DataSysLocalAccount.
        /// </summary>
        private static string FilePath()
        {
            DataSysLocalAccount localAccount = (DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT);
            return localAccount.GetLocalRecordPath() + DataSysLocalAccount.LocalUserRecord_UserInfoData;
        }

        /// <summary>
        /// Replaces rather than merges: accounts missing from the dictionary leave both the list
        /// and the file. The record folder must already exist, since WriteAllText creates the file
        /// but not its directory.
        /// </summary>
        public void UpdateDataToToLocalDisk(Dictionary<long, PBViewUserAccount> accounts)
        {
            LocalAccountDic.Clear();
            foreach (PBViewUserAccount account in accounts.Values)
            {
                LocalAccItem item = new LocalAccItem();
                item.Id = account.id;
                item.Email = account.email;
                item.Password = account.password;
                item.RegFinished = account.reg_finished;
                item.LastServerId = account.lastServerId;
                item.LastServerName = account.lastServerName;
                item.LastUserName = account.lastUserName;
                item.DeviceId = account.deviceId;
                item.ChannelName = account.channelName;
                item.ChannelUserId = account.channelUserId;
                item.DeviceModel = account.deviceModel;
                LocalAccountDic.Add(item);
            }
            File.WriteAllText(FilePath(), JsonHelper.ToJson(LocalAccountDic.ToArray()));
        }
    }
}
