/*
 * Drives the chapter map as pages of seven instances. Active picks a starting page from the
 * player's first locked instance and asks the UI wrapper to draw it, and the next and previous
 * handlers move between pages within the unlocked range. The page index survives closing and is
 * recomputed only after Reset. Active subscribes to user data changes and DeActive unsubscribes,
 * so the two must stay paired; DeActive also clears SwitchSceneOnClose.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    public class BigMapFrame : GUIFrame
    {
        public static BigMapFrame Instance = null;

        /// <summary>
        /// When true, closing switches to the home state instead of only hiding the frame; it is
        /// reset to false on each DeActive.
        /// </summary>
        public bool SwitchSceneOnClose;

        public BigMapFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
            haveShowAnimation = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("BigMapClose"), HandleBigMapClose);
            mgr.RegisterHandler(SysUtil.StringToHash("NextMap"), HandleNextChapter);
            mgr.RegisterHandler(SysUtil.StringToHash("PreMap"), HandlePreChapter);
            mgr.RegisterHandler(SysUtil.StringToHash("EnterEliteInst"), HandleEnterEliteInst);
            mgr.RegisterHandler(SysUtil.StringToHash("OnObtainChest"), OnObtainChest);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("BigMapClose"), HandleBigMapClose);
            mgr.UnRegisterHandler(SysUtil.StringToHash("NextMap"), HandleNextChapter);
            mgr.UnRegisterHandler(SysUtil.StringToHash("PreMap"), HandlePreChapter);
            mgr.UnRegisterHandler(SysUtil.StringToHash("EnterEliteInst"), HandleEnterEliteInst);
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnObtainChest"), OnObtainChest);
        }

        /// <summary>
        /// Current page index; -1 means no page has been chosen yet, so the next Active derives
        /// one.
        /// </summary>
        private int index = -1;
        public override void Active()
        {
            base.Active();
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            data.Change += OnUserDataChange;

            DataSysAdventure adventureData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
            if (index == -1)
            {
                // For example, a first locked index of 15 is shifted to 14, giving page 14 / 7 =
                // 2; an index of 0 stays 0 and gives page 0.
                int firstIndex = adventureData.GetFirstLockedInstanceIndex();

                if (firstIndex > 0)
                    firstIndex--;//进度前移，lua中假设的int类型的index自1开始
                int page = firstIndex / 7;
                index = page;
            }

            CallWapperFunction("InitUI", index);
        }

        public override void DeActive()
        {
            base.DeActive();
            DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            data.Change -= OnUserDataChange;
            SwitchSceneOnClose = false;
        }

        private void OnObtainChest(GUIMsg msg)
        {
            CallWapperFunction("InitUI", index);
        }

        private void HandleBigMapClose(GUIMsg msg)
        {
            if(SwitchSceneOnClose)
            {
                App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, new HomeStateParam(), true, false);
            }
            else
            {
                App.Game.GUIFrameMgr.DeActive(ID, false);
            }
        }

        #region 切换章节
        private void HandleNextChapter(GUIMsg msg)
        {
            index += 1;

            DataSysAdventure adventureData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
            int firstIndex = adventureData.GetFirstLockedInstanceIndex();
            //进度索引前移
            int progress = firstIndex - 1;

            // For example, a first locked index of 14 gives progress 13 and maxPage 2, so index is
            // capped at 1.
            int maxPage = progress / 7 + 1;
            if (index >= maxPage)
            {
                index = maxPage - 1;
                // When the first locked index is a multiple of seven, the config at that index is
                // checked, and if its MinUserLevel exceeds the user's level, a level toast
                // replaces the general one.
                if ((progress + 1) % 7 == 0)
                {
                    var conf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(progress + 1);
                    if (conf.MinUserLevel > App.Game.DataSysMgr.DataSysUser.ViewUser.level)
                    {
                        UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1902"), conf.MinUserLevel + 1));
                        return;
                    }
                }

                string tip = string.Format(MultilanguageMgr.GetMutiText("text_1906"));
                UICommon.ShowToast(tip);
            }
            else
            {
                OnIndexChange();
            }
        }

        private void HandlePreChapter(GUIMsg msg)
        {
            index -= 1;
            // Going below page 0 clamps the index without playing the cloud animation.
            if (index < 0)
            {
                index = 0;
            }
            else
            {
                OnIndexChange();
            }
        }

        private void OnIndexChange()
        {
            // The cloud animation starts at once and the page redraws 0.5 s later, using index as
            // it is at that moment.
            this.ExecuteLater(() =>
            {
                CallWapperFunction("InitUI", index);
            }, 0.5f);

            CallWapperFunction("ShowCloudAnime");
        }
        #endregion

        private void HandleEnterEliteInst(GUIMsg msg)
        {
            DataSysAdventure adventureData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
            int lvl = App.Game.DataSysMgr.DataSysUser.ViewUser.level;
            int limitlvl = App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceOpenLevel;
            // The level check and then the lock check must both pass before elite mode is set and
            // the instance map frame is opened.
            if(lvl < limitlvl)
            {
                 UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1018"), limitlvl + 1));
                return;
            }
            
            if (adventureData.IsEliteInstanceLocked())
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1643"));
                return;
            }
            InstanceMapFrame.Instance.Mode = InstanceMode.Elite;
            App.Game.GUIFrameMgr.Active(GUIFrameID.InstanceMapFrame);
        }

        private void OnUserDataChange(DataSysUser obj)
        {
            // Ignores user data changes while the frame is not active.
            if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.BigMapFrame))
            {
                CallWapperFunction("RefreshIndictor");
            }
        }

        public override bool OnAndroidBackButton()
        {
            HandleBigMapClose(null);
            return true;
        }

        /// <summary>
        /// 下次打开该界面以初始页面开始
        /// </summary>
        public void Reset()
        {
            // -1 is the marker that Active checks before deriving a page from the first locked
            // instance.
            index = -1;
        }

    }
}
