/*
 * Builds the local storage paths for the game, all under Application.persistentDataPath. A lazily
 * created singleton holds the root, a Users folder with subfolders named account@server, and a
 * GameCache folder where audio files are named by zero-padded IDs. Creating the singleton also
 * creates the cache folder. The current-user paths query the app's local account data system on
 * each access, and folder creation ignores IOException.
 */
using System;
using System.IO;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2;

namespace LittleEmpire2.GameLogic.Storage
{
    /// <summary>
    /// 储存位置设置
    /// </summary>
    public class StorageConfig
    {
        private static StorageConfig config;

        /// <summary>
        /// 储存路径设置的单例对象
        /// </summary>
        public static StorageConfig Instance
        {
            // Created on first access, which is also when the cache folder is made.
            get { return config ?? (config = new StorageConfig()); }
        }

        private string rootPath;
        private string usersPath;
        private string cachePath;
        private StorageConfig()
        {
            rootPath = Application.persistentDataPath;
            usersPath = Path.Combine(rootPath, "Users");
            cachePath = Path.Combine(rootPath, "GameCache");

            CreateCachePathIfNone();
        }


        public string RootPath { get { return rootPath; } }
        public string CachePath { get { return cachePath; } }

        /// <summary>
        /// 获得某个登录账户的用于本地储存的文件夹名
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public string GetUserFolderName(DataSysLocalAccount account)
        {
            return GetUserFolderNameByIDs(account.GetLastLoginedAccountID(), account.GetLastLoginServerID());
        }

        public string GetUserFolderNameByIDs(long id, int serverID)
        {
            // Example: account 12345 on server 7 maps to Users/12345@7 under the root.
            return Path.Combine(usersPath, string.Format("{0}@{1}", id, serverID));
        }

        public string GetUserMailFilePath(long id, int serverID)
        {
            return Path.Combine(GetUserFolderNameByIDs(id, serverID), "MailCollection.cson");
        }

        public string GetUserAllianceReportFilePath(long id, int serverID)
        {
            return Path.Combine(GetUserFolderNameByIDs(id, serverID), "AllianceReport.cson");
        }

        public string GetCachePathOfFileName(string fileName)
        {
            return Path.Combine(cachePath, fileName);
        }

        public static bool IsCacheAudioFile(string path)
        {
            string fileName = System.IO.Path.GetFileName(path);
            // The two audio checks never both match: a local file name starts with L_, so it fails
            // the Audio- prefix test.
            return fileName.StartsWith("Audio-") && fileName.EndsWith(".au");
        }
        public static bool IsCacheLocalAudioFile(string path)
        {
            string fileName = System.IO.Path.GetFileName(path);
            return fileName.StartsWith("L_Audio-") && fileName.EndsWith(".au");
        }

        public string GetCachePathOfAudioID(long id)
        {
            // Nine-digit zero padding: ID 42 gives Audio-000000042.au, and longer IDs print in
            // full.
            return GetCachePathOfFileName(string.Format("Audio-{0:000000000}.au", id));
        }

        public string GetLocalCachePathOfAudioID(long id)
        {
            return GetCachePathOfFileName(string.Format("L_Audio-{0:000000000}.au", id));
        }

        public string CurrentUserPath
        {
            get
            {
                string path = null;
                DataSysLocalAccount dataSysLocalAccount = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
                if (dataSysLocalAccount != null)
                {
                    string folderName = GetUserFolderName(dataSysLocalAccount);
                    // folderName is already an absolute path under usersPath, so Path.Combine
                    // returns it unchanged. Null comes back when no local account data system is
                    // found.
                    path = Path.Combine(usersPath, folderName);
                }
                return path;
            }
        }

        public string CurrentUserAdventureStatusCachePath
        {
            get
            {
                // Path.Combine throws ArgumentNullException when CurrentUserPath is null.
                return Path.Combine(CurrentUserPath, "AdventureStatusCache.s11n");
            }
        }

        public string CurrentLocalAccountCachePath
        {
            get
            {
                string path = null;
                DataSysLocalAccount dataSysLocalAccount = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
                if (dataSysLocalAccount != null)
                {
                    // Plain concatenation, so the record path is used exactly as
                    // GetLocalRecordPath returns it, with no separator added.
                    path = dataSysLocalAccount.GetLocalRecordPath() + "local.data";
                }
                return path;
            }
        }

        public void CreateCurrentUserPathIfNone()
        {
            CreatePathIfNone(CurrentUserPath);
        }

        public void CreateCachePathIfNone()
        {
            CreatePathIfNone(cachePath);
        }

        private void CreatePathIfNone(string directoryName)
        {
            // Only IOException is swallowed; a null path or an access error still throws.
            try
            {
                if (!Directory.Exists(directoryName))
                {
                    // CreateDirectory also makes any missing parent folders.
                    Directory.CreateDirectory(directoryName);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
