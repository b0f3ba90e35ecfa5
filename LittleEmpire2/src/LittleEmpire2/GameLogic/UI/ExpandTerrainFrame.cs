/*
 * A modal territory-expansion dialog fills its description on activation and handles two messages.
 * The battle message looks up the enlarge config for the next city level and the current progress.
 * It then checks the user's level against it, pushes the frame store, closes itself and opens the
 * hero-preparation frame. That frame's confirm sends the expand-prepare request. The close message
 * deactivates the dialog and plays a bubble sound. It has no show animation and does not pause the
 * logic scene.
 */
using System;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.Sound;


namespace LittleEmpire2.GameLogic.UI
{
	/** 拓展领地 */
	internal class ExpandTerrainFrame : GUIFrame
	{
		public static ExpandTerrainFrame Instance = null;
		public string Text = string.Empty;

        public bool NeedShowBattleRet = false;

		public ExpandTerrainFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			haveShowAnimation = false;
			pauseLogicSceneManager = false;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			mgr.RegisterHandler(SysUtil.StringToHash("ExpandTerrainBattleMsg"), HandleExpandTerrainBattleMsg);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseExpandTerrainMsg"), HandleCloseExpandTerrainMsg);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ExpandTerrainBattleMsg"), HandleExpandTerrainBattleMsg);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseExpandTerrainMsg"), HandleCloseExpandTerrainMsg);
		}

		public override void Active()
		{
			base.Active();
			CallWapperFunction("SetExpandTerrainDesc", null);
		}

		public override void Update()
		{
			if (!root.activeSelf)
				return;
		}

		private void HandleExpandTerrainBattleMsg(GUIMsg msg)
		{
			var userDataSys = (App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER)) as DataSysUser;
			// The config is keyed by (cityLevel + 1, enlargeProgress): for example, city level 3
			// with progress 2 looks up the entry for (4, 2).
			var res = App.Game.ConfigureMgr.GetEnlargeInstanceConf(userDataSys.ViewUser.cityLevel + 1, userDataSys.ViewUser.enlargeProgress);
            if (res == null)
            {
                // With no matching config, a raw message box is shown and nothing else happens.
                UICommon.ShowMessageBox("PBEnlargeInstanceConf is null");
                return;
            }
            if (userDataSys.ViewUser.level < res.minUserLevel)
            {
                var str = MultilanguageMgr.GetMutiText("text_430");
                // The toast shows minUserLevel + 1, while the check above is level < minUserLevel.
                // For example, with minUserLevel 9 a level-8 user is blocked and the toast shows
                // 10.
                str = str.Replace("{0}", (res.minUserLevel + 1).ToString());
                UICommon.ShowToast(str);
                return;
            }

            // The frame store is pushed before this dialog is deactivated and the preparation
            // frame is opened.
            App.Game.GUIFrameMgr.PushStoreFrame();
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ExpandTerrainFrame);
            FightHeroPrepareFrame.Instance.OpenFightHeroPrepare(() =>
            {
                // The request is sent only when the preparation frame fires its ready callback,
                // not when this dialog closes.
                HttpMsgSender.Http_Building_Sender.ExpandTerrainPrepareRequest();
            });
		}

		private void HandleCloseExpandTerrainMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ExpandTerrainFrame);
            App.SoundMgr.Play(AudioResources.bubble);
		}
	}
}
