/*
 * Keeps the device's saved login accounts, the server, time-zone and per-server user lists sent by
 * the server, and the locally cached game and string configurations. Accounts live in localAcounts
 * keyed by id. Most edits change entries in place and then call SaveLocalRecordData, which hands
 * the whole dictionary to LocalAccountInfoItem; loading copies that object's items back in. The
 * last account and server ids go to PlayerPrefs instead of files. All files sit under
 * localRecordPath, which the constructor builds through InitRecordPath before any load or save.
 * Config loads feed ConfigureMgr and MultilanguageMgr and record version numbers, where -1 means
 * none loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

using LittleEmpire2.GameLogic.Conf;

using view;
using config;

using com.zenmera.ralrorex;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysLocalAccount : DataSys
    {
        /// <summary>
        /// Saved accounts keyed by account id: the in-memory copy that SaveLocalRecordData writes
        /// out and LoadLocalRecordData refills.
        /// </summary>
        public Dictionary<long, PBViewUserAccount> localAcounts = new Dictionary<long, PBViewUserAccount>();
        /// <summary>
        /// Keyed by serverId and rebuilt by InitServerList; IsServerMaintain, ChangeURLbyServerID
        /// and GetServerNameByID all read from it.
        /// </summary>
        public Dictionary<int, PBViewServer> serverLists = new Dictionary<int, PBViewServer>();
        public Dictionary<int, PBViewTimeZone> zoneLists = new Dictionary<int, PBViewTimeZone>();
        /// <summary>
        /// Keyed by serverIdInt; each call to UpdateCurrentAccountServerUserInfo rebuilds it from
        /// scratch.
        /// </summary>
        public Dictionary<int, PBViewUserServerInfo> serverUserInfoLists = new Dictionary<int, PBViewUserServerInfo>();
        public List<int> lastLoginedServers = new List<int>();

        public int SuggestServerId;
        public int CurrentSelectServerID;
        public long CurrentAccountID;
        public int LoginCachedServerId;
        public PBViewUserAccount FoundLocalAccount;
        /// <summary>
        /// Static, so one login state is shared by every instance.
        /// </summary>
        public static UserLoginState eLoginState;
        public string AutoGenerateAccountNewPassword = string.Empty;
        public string LoginCachedEmail = string.Empty;
        public string LoginCachedPassword = string.Empty;
        public string LoginCachedUserName = string.Empty;

        public const string LocalUserRecord_Subfolder = "record/";
        public const string LocalUserRecord_UserInfoData = "local.data";
        private const string LocalConfigureData = "conf.data";
        private const string StringExtraConfigFileName = "string_extra_conf.data";
        private const string LastLoginedAccountIDName = @"LastLoginedAccountID";
        private const string LastLoginedServerIDName = @"LastLoginedServerID";
        private string localRecordPath;

        private DataModelSerializer serializer = new DataModelSerializer();
        private ConfigSerializer configSerializer = new ConfigSerializer();
        /// <summary>
        /// -1 means no game config was loaded or the last config file write failed.
        /// </summary>
        private int confVersion = -1;
        /// <summary>
        /// -1 means no string extra config is loaded.
        /// </summary>
        private int stringExtraConfVersion = -1;

        public DataSysLocalAccount(int id) : base(id)
        {
            // Runs first so localRecordPath and its folder exist before any file method uses them.
            InitRecordPath();
        }

        public void ClearCachedAccountData()
        {
            AutoGenerateAccountNewPassword = string.Empty;
            LoginCachedEmail = string.Empty;
            LoginCachedPassword = string.Empty;
            // -1 marks that no server id is cached.
            LoginCachedServerId = -1;
        }

        public string GetLocalRecordPath()
        {
            return localRecordPath;
        }

        /// <summary>
        /// Both a status of -1 and an id missing from serverLists count as maintenance, so before a
        /// server list arrives every id reports true.
        /// </summary>
        public bool IsServerMaintain(int serverId)
        {
            if (serverLists.ContainsKey(serverId))
            {
                return -1 == serverLists[serverId].status;
            }
            return true;
        }

        public void ChangeURLbyServerID(int serverID)
        {
            if (!serverLists.ContainsKey(serverID))
            {
                // An unknown id leaves App.HttpManager.Url unchanged.
                return;
            }

            string newDistUri = serverLists[serverID].url;
            App.HttpManager.Url = newDistUri;
        }

        /// <summary>
        /// Exact, case-sensitive match across all saved accounts, so every account sharing the
        /// email gets the password. The record is saved even when nothing matched, and a null email
        /// throws on Equals.
        /// </summary>
        public void ChangeAccountPassword(string email, string password)
        {
            foreach (PBViewUserAccount item in localAcounts.Values)
            {
                if (email.Equals(item.email))
                {
                    item.password = password;
                }
            }

            SaveLocalRecordData();
        }

        /// <summary>
        /// Every entry with a matching id is updated, and then the whole record is saved.
        /// </summary>
        public void UpdateAccount(long accountId, int lastLoginServerId, string lastUserName)
        {
            foreach (PBViewUserAccount item in localAcounts.Values)
            {
                if (accountId == item.id)
                {
                    item.lastServerId = lastLoginServerId;
                    item.lastUserName = lastUserName;
                }
            }

            SaveLocalRecordData();
        }

        public void InitServerList(List<PBViewServer> list)
        {
            // Clearing first drops servers missing from the new list; when serverIds repeat, the
            // later item wins.
            serverLists.Clear();

            foreach (PBViewServer item in list)
            {
                if (serverLists.ContainsKey(item.serverId))
                {
                    serverLists[item.serverId] = item;
                }
                else
                {
                    serverLists.Add(item.serverId, item);
                }
            }
        }

        public void InitTimeZoneList(List<PBViewTimeZone> list)
        {
            // Rebuilt from scratch; when ids repeat, the later item wins.
            zoneLists.Clear();
            foreach (PBViewTimeZone item in list)
            {
                if (zoneLists.ContainsKey(item.id))
                {
                    zoneLists[item.id] = item;
                }
                else
                {
                    zoneLists.Add(item.id, item);
                }
            }
        }

        public void UpdateCurrentAccountServerUserInfo(List<PBViewUserServerInfo> serverUserList)
        {
            // Rebuilt from scratch; when serverIdInt repeats, the later item wins.
            serverUserInfoLists.Clear();
            foreach (PBViewUserServerInfo item in serverUserList)
            {
                if (serverUserInfoLists.ContainsKey(item.serverIdInt))
                { 
                    serverUserInfoLists[item.serverIdInt] = item;
                }
                else
                {
                    serverUserInfoLists.Add(item.serverIdInt, item);
                }
            }

        }

        public PBViewUserServerInfo GetServerUserInfoByServerID(int id)
        {
            if (serverUserInfoLists.ContainsKey(id))
            {
                return serverUserInfoLists[id];
            }
            return null;

        }

        public string GetServerNameByID(int id)
        {
            if (serverLists.ContainsKey(id))
            {
                return serverLists[id].name;
            }
            else
            {
                // An unknown id gets a localized fallback text instead of null.
                return MultilanguageMgr.GetMutiText("text_1480");
            }
        }

        /// <summary>
        /// Stores the per-server info, then makes sure the server's account exists locally. The
        /// lookup uses serverPassedAccount.id rather than the item, so the first item adds the
        /// account and later items take the else branch. An empty list adds nothing but still
        /// saves.
        /// </summary>
        public void UpdataLocalAccountsByUserServerList(List<PBViewUserServerInfo> userLoginedServerList, PBViewUserAccount serverPassedAccount, string email, string password)
        {
            UpdateCurrentAccountServerUserInfo(userLoginedServerList);

            foreach (PBViewUserServerInfo item in userLoginedServerList)
            {
                //验证本地存的是不是有这账户
                PBViewUserAccount accountInfo = GetLocalAccountByID(serverPassedAccount.id);
                if (null == accountInfo)
                {
                    PBViewUserAccount newAccount = new PBViewUserAccount();
                    newAccount.id = serverPassedAccount.id;
                    // Item email wins when set; otherwise the given email is used. Example:
                    // item.email empty and email "a" gives "a"; item.email "b" gives "b"; if both
                    // are empty, newAccount.email keeps its default.
                    if (string.IsNullOrEmpty(item.email) && !string.IsNullOrEmpty(email))
                    {
                        newAccount.email = email;
                    }
                    else if (!string.IsNullOrEmpty(item.email))
                    {
                        newAccount.email = item.email;


                    }

                    if (!string.IsNullOrEmpty(password))
                    {
                        newAccount.password = password;
                    }

                    localAcounts.Add(serverPassedAccount.id, newAccount);

                }
                else//如果包含账户
                {

                    // An empty password leaves the saved password as it was.
                    if (!string.IsNullOrEmpty(password))
                    {
                        // With an email, goes through the email match, so any other saved account
                        // that shares this email also gets the new password.
                        if (string.IsNullOrEmpty(accountInfo.email))
                        {
                            accountInfo.password = password;
                        }
                        else
                        {
                            // With an email set, ChangeAccountPassword also saves the record once
                            // per call.
                            ChangeAccountPassword(accountInfo.email, password);
                        }
                    }
                }

            }
            SaveLocalRecordData();
        }

        /// <summary>
        /// Does not call SaveLocalRecordData, so the change reaches disk only on a later save.
        /// </summary>
        public void ChangeAccountLastLoginServerId(long accountId, int serverId)
        {
            if (localAcounts.ContainsKey(accountId))
            {
                localAcounts[accountId].lastServerId = serverId;
            }
        }

        /// <summary>
        /// Stores accountInfo itself in place of the old object. With no pass, the previously
        /// stored password is copied onto the incoming object, so a refresh without a password
        /// keeps it. Nothing is saved to disk here.
        /// </summary>
        public void AddOrRefreshLocalAccount(PBViewUserAccount accountInfo, string pass = null)
        {
            if (localAcounts.ContainsKey(accountInfo.id))
            {
                if (string.IsNullOrEmpty(pass))
                {
                    accountInfo.password = localAcounts[accountInfo.id].password;
                }
                else
                {
                    accountInfo.password = pass;
                }
                localAcounts[accountInfo.id] = accountInfo;
            }
            else
            {
                localAcounts.Add(accountInfo.id, accountInfo);
                if (!string.IsNullOrEmpty(pass))
                {
                    localAcounts[accountInfo.id].password = pass;
                }
            }
        }

        /// <summary>
        /// Uses the account id from PlayerPrefs and does nothing if that id is not in localAcounts;
        /// the change is not saved here.
        /// </summary>
        public void RefreshCurrentAccountLastLoginedInfo(int serverId, string userName)
        {
            long accountId = GetLastLoginedAccountID();
            if (localAcounts.ContainsKey(accountId))
            {
                localAcounts[accountId].lastServerId = serverId;
                localAcounts[accountId].lastUserName = userName;
            }
        }

        public PBViewUserAccount GetLocalAccountByEmail(string email)
        {
            foreach (PBViewUserAccount item in localAcounts.Values)
            {
                // Static string.Equals accepts nulls, so a null email matches the first account,
                // in dictionary order, whose email is null.
                if (string.Equals(item.email, email))
                {
                    return item;
                }
            }
            return null;
        }

        public PBViewUserAccount GetLocalAccountByID(long accountId)
        {
            if (localAcounts.ContainsKey(accountId))
            {
                return localAcounts[accountId];
            }
            return null;
        }

        public PBViewUserAccount GetLastLoginUserAccount()
        {
            return GetLocalAccountByID(GetLastLoginedAccountID());
        }

        /// <summary>
        /// Memory only; no save follows.
        /// </summary>
        public void RemoveLocalAccount(long accountId)
        {
            if (localAcounts.ContainsKey(accountId))
            {
                localAcounts.Remove(accountId);
            }
        }

        public void InitRecordPath()
        {
            // Desktop editors, desktop players and the default case use a res folder next to the
            // data folder; iOS and Android use persistentDataPath. Example: a persistentDataPath
            // of /p gives /p/record/.
            switch (UnityEngine.Application.platform)
            {
                case UnityEngine.RuntimePlatform.WindowsEditor:
                case UnityEngine.RuntimePlatform.WindowsWebPlayer:
                    localRecordPath = UnityEngine.Application.dataPath + "/../res/";
                    break;
                case UnityEngine.RuntimePlatform.OSXEditor:
                case UnityEngine.RuntimePlatform.OSXPlayer:
                    localRecordPath = UnityEngine.Application.dataPath + "/../res/";
                    break;
                case UnityEngine.RuntimePlatform.WindowsPlayer:
                case UnityEngine.RuntimePlatform.OSXWebPlayer:
                    localRecordPath = UnityEngine.Application.dataPath + "/../res/";
                    break;
                case UnityEngine.RuntimePlatform.IPhonePlayer:
                    localRecordPath = UnityEngine.Application.persistentDataPath + "/";
                    break;
                case UnityEngine.RuntimePlatform.Android:
                    localRecordPath = UnityEngine.Application.persistentDataPath + "/";
                    break;
                default:
                    localRecordPath = UnityEngine.Application.dataPath + "/../res/";
                    break;
            }

            localRecordPath += LocalUserRecord_Subfolder;

            if (!Directory.Exists(localRecordPath))
            {
                Directory.CreateDirectory(localRecordPath);
            }
        }

        /// <summary>
        /// Returns true only when local.data exists in the record folder.
        /// </summary>
        public bool HaveAccountInfoOnThisDevice()
        {
            string[] files = Directory.GetFiles(localRecordPath);
            if (files.Length == 0)
            {
                return false;
            }
            string fileName = localRecordPath + LocalUserRecord_UserInfoData;

            if (!File.Exists(fileName))
            {
                return false;
            }

            return true;
        }

        public bool LoadLocalRecordData()
        {
            // The file check only gates the load. The account data comes from
            // LocalAccountInfoItem.Instance, not from reading this file here.
            string fileName = localRecordPath + LocalUserRecord_UserInfoData;
            if (!File.Exists(fileName))
            {
                return false;
            }

            List<LocalAccountInfoItem.LocalAccItem> items = LocalAccountInfoItem.Instance.LocalAccountDic;

            foreach (LocalAccountInfoItem.LocalAccItem item in items)
            {
                PBViewUserAccount acount = new PBViewUserAccount();
                acount.id = item.Id;
                acount.email = item.Email;
                acount.password = item.Password;
                acount.reg_finished = item.RegFinished;
                acount.lastServerId = item.LastServerId;
                acount.lastServerName = item.LastServerName;
                acount.lastUserName = item.LastUserName;
                acount.deviceId = item.DeviceId;
                acount.channelName = item.ChannelName;
                acount.channelUserId = item.ChannelUserId;
                acount.deviceModel = item.DeviceModel;

                // Entries with the same id are replaced; accounts absent from the items stay in
                // localAcounts.
                if (localAcounts.ContainsKey(item.Id))
                {
                    localAcounts[item.Id] = acount;
                }
                else
                {
                    localAcounts.Add(acount.id, acount);
                }
            }

            return true;
        }

        public void SaveLocalRecordData()
        {
            // Nothing is written when localAcounts is empty, so the previously saved data stays as
            // it was.
            if (localAcounts.Count == 0)
            {
                return;
            }

            LocalAccountInfoItem.Instance.UpdateDataToToLocalDisk(localAcounts);
        }

        /// <summary>
        /// Marks the last logged-in account as registered, stores its email and password, then
        /// saves.
        /// </summary>
        public void RefreshEmailAfterRegFinished(string email, string pass)
        {
            long accountId = GetLastLoginedAccountID();
            if (localAcounts.ContainsKey(accountId))
            {
                localAcounts[accountId].reg_finished = true;
                localAcounts[accountId].email = email;
                localAcounts[accountId].password = pass;
            }
            SaveLocalRecordData();
        }

        public void SetLastLoginedUserName(string name)
        {
            long accountId = GetLastLoginedAccountID();
            if (localAcounts.ContainsKey(accountId))
            {
                localAcounts[accountId].lastUserName = name;
            }
            SaveLocalRecordData();
        }

        public void DeleteLocalRecordData()
        {
            string fileName = localRecordPath + LocalUserRecord_UserInfoData;
            // The in-memory accounts are left untouched.
            File.Delete(fileName);
        }

        public long GetLastLoginedAccountID()
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so an unset id looks up account 0.
            return UnityEngine.PlayerPrefs.GetInt(LastLoginedAccountIDName);
        }

        public static string UC_CD_KEY = null;


        public void SetLastLoginedAccountID(long key)
        {
            // PlayerPrefs only holds ints, so the id is cast to int before storing.
            UnityEngine.PlayerPrefs.SetInt(LastLoginedAccountIDName, (int)key);
        }

        public int GetLastLoginServerID()
        {
            return UnityEngine.PlayerPrefs.GetInt(LastLoginedServerIDName);
        }

        public void SetLastLoginServerID(int serverid)
        {
            UnityEngine.PlayerPrefs.SetInt(LastLoginedServerIDName, serverid);
        }

        /// <summary>
        /// Serializes into memory first, then writes. An existing file is truncated so that a
        /// shorter config leaves no old bytes at the end. A write failure sets confVersion to -1,
        /// whichever file was being written. Serialization runs outside the try, so its exceptions
        /// reach the caller.
        /// </summary>
        private void SaveConfigureToFile(PBConf conf, string fileName)
        {
            string filePath = localRecordPath + fileName;
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(1024 * 2);
            configSerializer.Serialize(memoryStream, conf);
            byte[] buffer = memoryStream.ToArray();
            FileStream fileStream = null;
            try
            {
                if (File.Exists(filePath))
                {
                    fileStream = new FileStream(filePath, FileMode.Truncate);
                }
                else
                {
                    fileStream = new FileStream(filePath, FileMode.OpenOrCreate);
                }
                fileStream.Write(buffer, 0, buffer.Length);
                fileStream.Flush();
            }
            catch (Exception e)
            {
                SetConfVersionID(-1);
            }
            finally
            {
                if (null != fileStream)
                {
                    fileStream.Close();
                }
            }
        }

        public void SaveConfigureToDisk(PBConf conf)
        {
            SaveConfigureToFile(conf, LocalConfigureData);
        }

        public void SetVersionAndSaveStringExtraConfig(PBConf conf)
        {
            // The version is recorded before the write, so it stays set even if the write fails.
            stringExtraConfVersion = conf.strExtraVersion;
            SaveConfigureToFile(conf, StringExtraConfigFileName);
        }

        /// <summary>
        /// Returns null for a missing file and for any read or parse failure, because exceptions
        /// are swallowed. On success, the whole file is read into a buffer and deserialized as
        /// PBConf.
        /// </summary>
        private PBConf LoadConfigureFromFile(string fileName)
        {
            string filePath = localRecordPath + fileName;
            if (!File.Exists(filePath))
            {
                return null;
            }

            FileStream fileStream = null;
            PBConf conf = null;
            try
            {
                fileStream = new FileStream(filePath, FileMode.OpenOrCreate);
                byte[] buffer = new byte[fileStream.Length];
                fileStream.Read(buffer, 0, (int)fileStream.Length);
                Stream stream = new MemoryStream(buffer);
                conf = configSerializer.Deserialize(stream, null, typeof(PBConf)) as PBConf;
                fileStream.Flush();
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (null != fileStream)
                {
                    fileStream.Close();
                }
            }
            return conf;
        }

        public PBConf LoadConfigure()
        {
            return LoadConfigureFromFile(LocalConfigureData);
        }

        public PBConf LoadStringExtraConfigure()
        {
            return LoadConfigureFromFile(StringExtraConfigFileName);
        }

        /// <summary>
        /// Loads the main config first and then always the string config. If InitGameConfig throws,
        /// ConfigureMgr is replaced with a fresh one, discarding whatever the failed call applied,
        /// and the version drops to -1.
        /// </summary>
        public void TryInitLocalConfig()
        {
            PBConf conf = LoadConfigure();
            if (null == conf)
            {
                confVersion = -1;
            }
            else
            {
                try
                {
                    App.Game.ConfigureMgr.InitGameConfig(conf);
                    confVersion = conf.version;
                }
                catch (Exception e)
                {
                    App.Game.ConfigureMgr = new ConfigureMgr();
                    confVersion = -1;
                }
            }

            TryInitLocalStringConfig();
        }

        public void TryInitLocalStringConfig()
        {
            PBConf conf = LoadStringExtraConfigure();
            if (null == conf)
            {
                stringExtraConfVersion = -1;
                return;
            }

            try
            {
                MultilanguageMgr.PerformStringUpdateFromConfig(conf.strExtraConf);
                // The version is taken from the file only after the strings are applied without
                // error.
                stringExtraConfVersion = conf.strExtraVersion;
            }
            catch (Exception e)
            {
                stringExtraConfVersion = -1;
            }
        }

        public int GetConfVersionID()
        {
            return confVersion;
        }

        public int GetStringExtraConfVersion()
        {
            return stringExtraConfVersion;
        }

        public void SetConfVersionID(int version)
        {
            confVersion = version;
        }
    }
}
