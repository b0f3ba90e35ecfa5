/*
 * The modal tower raid screen, drawn over a blurred scene. Its close message returns to the home
 * screen, deactivating the frame when already in the home state and switching to that state
 * otherwise, then plays a sound; its info message shows a localized description dialog.
 */
using System;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using rpc;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;

namespace LittleEmpire2.GameLogic.UI
{
    public class TowerRaidUIFrame : GUIFrame
    {
        InfiniteListPopulator listPopulator;

        public static TowerRaidUIFrame Instance = null;

        public TowerRaidUIFrame(int id) : base(id)
        {
			Instance = this;
			isModal = true;
		    needBlurScene = true;
		}

        #region Ctrl message handler

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseTowerRaidUI"), OnTowerRaidUIClose);
            mgr.RegisterHandler(SysUtil.StringToHash("TowerRaidUIInfo"), OnTowerRaidUIInfo);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseTowerRaidUI"), OnTowerRaidUIClose);
            mgr.UnRegisterHandler(SysUtil.StringToHash("TowerRaidUIInfo"), OnTowerRaidUIInfo);
        }

        public override void Active()
        {
            base.Active();
        }

        private void OnTowerRaidUIClose(GUIMsg msg)
        {
            GameStateMgr stateMgr = App.Game.GameStateMgr;
            // The comparison uses the active state's ID, and in the other branch this frame is not
            // deactivated here.
            if (stateMgr.ActiveState.ID == GameStateID.ST_HOME)
            {
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.TowerRaidUIFrame, false);
            }
            else
            {
                // 进入爬塔前的状态不是HomeState，爬塔后退出需要进入HomeState中
                App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, new HomeStateParam());
            }
            App.SoundMgr.Play(AudioResources.bubble);
        }

        private void OnTowerRaidUIInfo(GUIMsg msg)
        {
            string tipsid = "text_1811";
            // Literal backslash-n pairs in the localized text become real line breaks before the
            // dialog shows it; the dialog's second argument is empty.
            string tip = MultilanguageMgr.GetMutiText(tipsid).Replace("\\n", "\n");
            DescriptionDialogFrame.Instance.ShowDescriptionDialog(tip, String.Empty);
        }

        /// <summary>
        /// Lets other code ask the view to update that button; no argument is passed along.
        /// </summary>
        public void UpdateGoogleBtn()
        {
            CallWapperFunction("UpdateGoogleBtn", null);
        }

        #endregion
    }
}
