/*
 * Drives the adventure chapter map, which pages through normal and elite chapters by index and
 * switches between the two modes. Active works out the starting indices from adventure progress
 * unless a caller has already set them. It then subscribes to user-data changes and asks the
 * wrapper to build the UI, and DeActive drops the subscription and restores the flags that last
 * one open. The ChapterClose, PreChapter, NextChapter and ExchangeMode handlers move normalIndex
 * or eliteIndex, clamp it to the reachable range, and rebuild through InitUI only when the index
 * really moved.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    public class InstanceMapFrame : GUIFrame
    {
        /// <summary>
        /// Chooses which index the page handlers move and whether user-data changes refresh elite
        /// counters; ExchangeMode toggles it.
        /// </summary>
        public InstanceMode Mode;

        /// <summary>
        /// Set by the constructor, so it points at the most recently constructed frame.
        /// </summary>
        public static InstanceMapFrame Instance = null;

        /// <summary>
        /// When true, closing returns to the home game state instead of only hiding this frame;
        /// DeActive clears it, so it lasts one open.
        /// </summary>
        public bool SwitchSceneOnClose;

        /// <summary>
        /// When false, the next Active recomputes eliteIndex even if it is already set; DeActive
        /// puts it back to true.
        /// </summary>
        public bool GotoLast = true;

        /// <summary>
        /// -1 means unset. It is not cleared by DeActive, so a reopen keeps the last viewed normal
        /// chapter.
        /// </summary>
        public int normalIndex = -1;
        /// <summary>
        /// -1 means unset; the value Active assigns is the first locked elite chapter, which the
        /// paging rules still treat as viewable.
        /// </summary>
        public int eliteIndex = -1;

        public InstanceMapFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("ChapterClose"), HandleChapterClose);
            mgr.RegisterHandler(SysUtil.StringToHash("PreChapter"), HandlePreChapter);
            mgr.RegisterHandler(SysUtil.StringToHash("NextChapter"), HandleNextChapter);
            mgr.RegisterHandler(SysUtil.StringToHash("ExchangeMode"), HandleExchangeMode);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("ChapterClose"), HandleChapterClose);
            mgr.UnRegisterHandler(SysUtil.StringToHash("PreChapter"), HandlePreChapter);
            mgr.UnRegisterHandler(SysUtil.StringToHash("NextChapter"), HandleNextChapter);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ExchangeMode"), HandleExchangeMode);
        }

        public override void Active()
        {
            base.Active();

            var sacData = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_ADVENTURE) as DataSysAdventure;
            // The elite index is reset when either index is unset or GotoLast is false.
            if (normalIndex == -1 || eliteIndex == -1 || GotoLast == false)
            {
                var firstLockedElite = sacData.GetFirstLockedEliteInstanceIndex();
                // Example: with a first locked elite index of 3, eliteIndex becomes 3, the same
                // upper limit NextChapter allows.
                eliteIndex = firstLockedElite + 1 - 1;
            }
            // An unset normal index opens on the last unlocked normal chapter; one that the big
            // map chose stays.
            if (normalIndex == -1)
            {
                // Example: if index 5 is the first locked chapter, the map opens on index 4.
                normalIndex = sacData.GetFirstLockedInstanceIndex() - 1;
            }

            // Paired with the removal in DeActive; an extra subscription would make OnDataChange
            // run once more per change.
            App.Game.DataSysMgr.DataSysUser.Change += OnDataChange;

            // Called last so both indices are final before the UI is built.
            CallWapperFunction("InitUI");
        }

        public override void DeActive()
        {
            // Restores GotoLast and SwitchSceneOnClose to their defaults and drops the
            // subscription taken in Active.
            base.DeActive();
            GotoLast = true;
            SwitchSceneOnClose = false;
            App.Game.DataSysMgr.DataSysUser.Change -= OnDataChange;
        }

        void OnDataChange(DataSysUser user)
        {
            // Normal mode ignores user-data changes; in elite mode the challenge count and the
            // indicator are refreshed.
            if (Mode == InstanceMode.Elite)
            {
                CallWapperFunction("UpdateEliteChallengeNum");

                //当红点状态变化时刷新红点状态
                CallWapperFunction("RefreshIndictor");
            }
        }

        void HandleChapterClose(GUIMsg msg)
        {
            // Also reached from the Android back button with a null message, which is never read
            // here.
            if (SwitchSceneOnClose)
            {
                App.Game.GameStateMgr.SwitchTo((int) GameStateID.ST_HOME, new HomeStateParam());
            }
            else
            {
                App.Game.GUIFrameMgr.DeActive(ID, false);
            }
        }

        private void HandleNextChapter(GUIMsg msg)
        {
            var showPre = true;
            var userData = App.Game.DataSysMgr.DataSysUser;
            var dsAdventure = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_ADVENTURE) as DataSysAdventure;

            if (Mode == InstanceMode.Normal)
            {
               
                normalIndex++;
                var maxIndex = dsAdventure.GetFirstLockedInstanceIndex();
                // Example: first locked index 5 and current index 4; the step gives 5, which is
                // not below 5, so a toast explains why, the index returns to 4 and the UI is not
                // rebuilt.
                if (normalIndex >= maxIndex)
                {
                    //获取服务器达到的最后关卡
                    var lastUnlockedLevel = (int) dsAdventure.LastLevelID + (dsAdventure.LastLevelFinished ? 1 : 0);
                    // Progress above is LastLevelID, plus one when that level is finished: 30
                    // unfinished stays 30, 30 finished gives 31.
                    var firstLockedConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(maxIndex);
                    // At most one toast shows, checked in order: missing config, then progress
                    // below MinLevelID, then player level below MinUserLevel; if none applies, the
                    // index is still clamped with no toast.
                    if (firstLockedConfig == null)
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2139"));
                    }
                    else if (firstLockedConfig.MinLevelID > lastUnlockedLevel)
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_757"));
                    }
                    else if (firstLockedConfig.MinUserLevel > userData.ViewUser.level)
                    {
                        // The shown level is MinUserLevel + 1, so a MinUserLevel of 9 appears as
                        // 10.
                        UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_667"),
                            firstLockedConfig.MinUserLevel + 1));
                    }

                    //超过最大的
                    showPre = false;
                    normalIndex = maxIndex - 1;
                }
                ;
            }
            else if (Mode == InstanceMode.Elite)
            {
                eliteIndex++;

                // The +1 makes the first locked elite chapter reachable. Example: first locked
                // elite index 3 gives 4; stepping from 3 to 4 clamps back to 3 with a toast.
                var maxIndex = dsAdventure.GetFirstLockedEliteInstanceIndex() + 1;

                if (eliteIndex >= maxIndex)
                {
                    showPre = false;
                    eliteIndex = maxIndex - 1;

                    var toastMsg = string.Format(MultilanguageMgr.GetMutiText("text_1906"));
                    UICommon.ShowToast(toastMsg);
                }
            }

            // showPre is false only after a clamp, so the UI is rebuilt only for a real move.
            if (showPre)
            {
                CallWapperFunction("InitUI");
            }
        }

        void HandlePreChapter(GUIMsg msg)
        {
            var showPre = true;

            if (Mode == InstanceMode.Normal)
            {
                normalIndex--;

                // Normal chapters stop at 0; stepping back from 0 stays at 0 with no toast and no
                // rebuild.
                if (normalIndex < 0)
                {
                    showPre = false; // 小于最小的
                    normalIndex = 0;
                }
            }
            else if (Mode == InstanceMode.Elite)
            {
                eliteIndex--;
                var en = App.Game.ConfigureMgr.InstanceConfMgr;
                // The elite lower bound comes from chapter config rather than 0; with a first
                // elite index of 20, eliteIndex never goes below 20.
                var minIndex = en.GetFirstEliteInstanceIndex();

                if (eliteIndex < minIndex)
                {
                    showPre = false;
                    eliteIndex = minIndex;
                }
            }

            if (showPre == true)
            {
                CallWapperFunction("InitUI");
            }
        }

        private void HandleExchangeMode(GUIMsg msg)
        {
            var sacData = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_ADVENTURE) as DataSysAdventure;

            //想要切换到精英副本的时候检查需求等级以及是否通关解锁关卡
            if (Mode == InstanceMode.Normal)
            {
                // Only the switch from normal to elite is gated; a low level or locked elite
                // chapters show a toast and leave Mode unchanged, while switching back from elite
                // has no checks.
                var playerLevel = App.Game.DataSysMgr.DataSysUser.ViewUser.level;
                var needLevel = App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceOpenLevel;

                if (playerLevel < needLevel)
                {
                    UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1018"), needLevel + 1));
                    return;
                }
                if (sacData.IsEliteInstanceLocked())
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1643"));
                    return;
                }
            }

            // Flips the underlying value between 0 and 1 (0 becomes 1, 1 becomes 0); the indices
            // are kept as they are.
            var nextMode = ((int) Mode + 1)%2;
            Mode = (InstanceMode) nextMode;
            CallWapperFunction("ExchangeMode", Mode);
        }

        public override bool OnAndroidBackButton()
        {
            // Uses the same close path as the close message, including the switch to home.
            HandleChapterClose(null);
            return true;
        }
    }
}
