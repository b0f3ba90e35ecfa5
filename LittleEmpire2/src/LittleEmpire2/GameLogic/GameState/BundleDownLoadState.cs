/*
 * Downloads the asset bundles that must be present before login, then switches to the login state.
 * Enter prepares data systems and message factories, opens the download frame and reads the cached
 * server-list response. That response sets the clear-cache flag, bundle URLs and checksum texts,
 * and decides whether to show the upgrade frame or call StartDownload. StartDownload compares
 * server and local checksums and queues required and background bundles on one shared
 * DownloadBehaviour. Required-bundle callbacks count finished bundles, and Update then calls
 * BundleLoadOver once, a frame or more after the last one.
 */
using LittleEmpire2.Base.ResMgr;
using System.IO;
using System.Collections.Generic;
using System;
using System.Text;

namespace LittleEmpire2.GameLogic.GameState
{
    public class BundleDownLoadState : GameState
    {
        const bool AssetBundlePercheck = true;     
        int downloadChecksumNum = 0;

        /// <summary>
        /// Number of required tasks queued, taken from the download behaviour. A value of 0 means
        /// there is nothing to wait for.
        /// </summary>
        int requiredCount = 0;
        /// <summary>
        /// Names of required bundles that have finished, taken from the last segment of each URL. A
        /// bundle name reported twice is only counted once.
        /// </summary>
        HashSet<string> downloadedBundles = new HashSet<string>();
        /// <summary>
        /// Taken from the download frame in StartDownload after the tasks are queued. It stays null
        /// if that frame is not found, so every progress call checks it first.
        /// </summary>
        BundleDownloadFrameWapper downloadWrapper;
        float timer;
        bool downloadOver = false;
        /// <summary>
        /// Stays false until StartDownload runs, and Update does nothing before then. In the
        /// upgrade branch of ParseCachedData this means the state idles.
        /// </summary>
        bool versionCheckOver = false;

        public BundleDownLoadState(int id)
            : base(id)
        {

        }
        public static bool bundlesOver = false;
        public override void Enter(GameStateParam param)
        {
            GamePrepare();
            App.Game.LogicSceneMgr.OperationMgr = null;

            // The frame is activated before ParseCachedData because StartDownload and the checksum
            // step both look it up by ID.
            App.Game.GUIFrameMgr.Active(GUIFrameID.BundleDownloadFrame);

            ParseCachedData();
        }

        void ParseCachedData()
        {
            var get_serverlist_msg = ChannelLoginController.CachedGetServerListMessageRespone;
            // The cache is cleared only when the clearCache field is both present and true.
            if (get_serverlist_msg.response.clearCacheSpecified == true &&
                get_serverlist_msg.response.clearCache == true)
            {
                UnityEngine.Caching.CleanCache();
            }

            string bundleUrl = get_serverlist_msg.response.bundleUrl;
            // If no backup URL is present, the backup falls back to the primary URL.
            string backUrl = bundleUrl;
            if (get_serverlist_msg.response.backupBundleUrlSpecified == true)
            {
                backUrl = get_serverlist_msg.response.backupBundleUrl;
            }

            // The checksum texts are stored statically here so that
            // LoadChecksumAndStartDownloadedIfNecessary can read them later.
            BundleChecksumMgr.BaseChecksum_txt = get_serverlist_msg.response.basechecksum;
            BundleChecksumMgr.Priority_txt = get_serverlist_msg.response.pchecksum;
            ResourceMgr.SetRemotePath(bundleUrl, backUrl);

            // When either upgrade flag is set, the upgrade frame is shown and no download starts
            // from here.
            if (get_serverlist_msg.response.needUpgrade || get_serverlist_msg.response.mustUpgrade)
            {
                UI.VersionUpdateFrame.mustUpgrade = get_serverlist_msg.response.mustUpgrade;
                UI.VersionUpdateFrame.needUpgrade = get_serverlist_msg.response.needUpgrade;
                UI.VersionUpdateFrame.url = get_serverlist_msg.response.url;
                UI.VersionUpdateFrame.serverText = get_serverlist_msg.response.upgradeText;

                App.Game.GUIFrameMgr.Active(GUIFrameID.VersionUpdateFrame);
            }
            else
            {
                StartDownload();
            }
        }

        void GamePrepare()
        {
            UI.GuiAssetRegister.RegisterGuiFrameCommonAssetes();
            DataSystem.DataSysFact.Build(App.Game.DataSysMgr);
            NetWork.HttpMsgFact.Build(App.HttpManager.MsgMgr);
        }

        public void StartDownload()
        {


            versionCheckOver = true;
            downloadOver = false;
            timer = 0;

            // This must run before the wrapper is fetched below. When it finds no required bundles
            // it calls BundleLoadOver at once, and the rest of StartDownload still runs
            // afterwards.
            LoadChecksumAndStartDownloadedIfNecessary();


            var frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.BundleDownloadFrame) as UI.BundleDownloadFrame;
            if (frame != null)
            {
                downloadWrapper = frame.Root.GetComponent<BundleDownloadFrameWapper>();
                downloadWrapper.StartDownloadBaseCheckSum();
            }
        }

        public override void Update()
        {
            if (!versionCheckOver) return;
            // downloadOver is cleared before BundleLoadOver is called, so the switch to login
            // happens only once. The timer adds a small delay of just over 0.01 seconds after the
            // last bundle.
            if (downloadOver)
            {
                timer += UnityEngine.Time.deltaTime;
                if (timer > 0.01f)
                {
                    downloadOver = false;
                    BundleLoadOver();
                }
            }
            else
            {
                if (downloadWrapper != null)
                {
                    // Refreshes progress every frame with the finished count and the behaviour's
                    // WholeProcess value.
                    downloadWrapper.SetNowNum(downloadedBundles.Count, GetDownloadBehaviour().WholeProcess);
                }
            }
        }

        public override void Exit()
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.BundleDownloadFrame);
        }

        static void LoadChecksum(string txtFile, BundleCheckModule module)
        {
            BundleChecksumData data = App.BundleChecksumMgr.GetChecksumData(module);
            data.SetServerChecksumDic(txtFile);
        }

        void LoadChecksumAndStartDownloadedIfNecessary()
        {
            LoadChecksum(BundleChecksumMgr.BaseChecksum_txt, BundleCheckModule.eBasic);
            LoadChecksum(BundleChecksumMgr.Priority_txt, BundleCheckModule.ePriority);
            List<ChecksumData> files = App.BundleChecksumMgr.ComputeNeedDownLoadBundles();

            // Clears the counts and queued tasks from any earlier run, so that calling
            // StartDownload again starts fresh.
            downloadedBundles.Clear();

            var downloadBehaviour = GetDownloadBehaviour();
            downloadBehaviour.Clear();

            StringBuilder allnames = new StringBuilder();
            foreach (ChecksumData data in files)
            {
                // Bundles with priority 9 or lower are required: they are listed by name for the
                // frame and reported to OnRequiredBundleDownloaded. Any higher priority is queued
                // as a background task.
                if (data.priority <= 9)
                {
                    allnames.Append(data);
                    allnames.Append("          ");
                    downloadBehaviour.AddTask(data, OnRequiredBundleDownloaded, true, true);
                }
                else
                {
                    downloadBehaviour.AddTask(data, OnBundleDownloaded, false, false);
                }
            }

            // The count comes back from the behaviour using the same threshold of 9, not from the
            // loop. For example, three queued bundles with priorities 1, 5 and 12 should give 2.
            requiredCount = downloadBehaviour.GetRequiredTasksCount(9);
            
            if (requiredCount == 0)
            {
                BundleLoadOver();
                return;
            }

            UI.BundleDownloadFrame frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.BundleDownloadFrame) as UI.BundleDownloadFrame;
            frame.CallWapperFunction("SetTotal", requiredCount);
            frame.Root.GetComponent<BundleDownloadFrameWapper>().SetTotalInfo(allnames.ToString());
        }

        void OnRequiredBundleDownloaded(UnityEngine.WWW www, bool canCache)
        {
            var bundleName = System.IO.Path.GetFileName(www.url);
            downloadedBundles.Add(bundleName);
            // The finish check compares distinct names against requiredCount. For example, with
            // requiredCount 2, the first distinct name gives a count of 1, and the second gives 2,
            // which sets downloadOver.
            if (requiredCount == 0)
            {
                downloadOver = true;
            }
            else
            {
                if (requiredCount == downloadedBundles.Count)
                {
                    downloadOver = true;
                }
            }

            if (downloadWrapper != null)
            {
                downloadWrapper.SetNowNum(downloadedBundles.Count, GetDownloadBehaviour().WholeProcess);
                if (downloadOver)
                {
                    downloadWrapper.BundleDownloadFinish();
                }
            }

        }

        void OnBundleDownloaded(UnityEngine.WWW www, bool canCache)
        {
            // Background bundles are only recorded as local when the callback reports that they
            // can be cached.
            if (canCache)
            {
                App.BundleChecksumMgr.AddLocalBundles(www);
            }
        }

        /// <summary>
        /// Restores the system sleep timeout and initialises local config, then enters login. The
        /// Scene is set to null, overriding the "Login" that the LoginStateParam constructor
        /// assigns.
        /// </summary>
        public void BundleLoadOver()
        {
            App.Game.GUIFrameMgr.InitAssetBarUI();
            UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.SystemSetting;

            DataSystem.DataSysLocalAccount lcdata = App.Game.DataSysMgr.GetDataSys(DataSystem.DataSysID.DS_LOCAL_ACCOUNT) as DataSystem.DataSysLocalAccount;
            lcdata.TryInitLocalConfig();

            LoginStateParam param = new LoginStateParam();
            param.Scene = null;
            App.Game.GameStateMgr.SwitchTo(GameStateID.ST_LOGIN, param);
        }

        /// <summary>
        /// Adds the DownloadBehaviour to App.MainGo the first time it is needed. After that, every
        /// caller shares that one component and its task queue.
        /// </summary>
        public static DownloadBehaviour GetDownloadBehaviour()
        {
            var download = App.MainGo.GetComponent<DownloadBehaviour>();
            if (download == null)
            {
                download = App.MainGo.AddComponent<DownloadBehaviour>();
            }

            return download;
        }
    }
}
