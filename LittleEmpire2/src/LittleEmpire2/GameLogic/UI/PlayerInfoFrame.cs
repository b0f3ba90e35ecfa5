/*
 * Runs the modal player-profile frame and routes its buttons to other frames, game states and the
 * rename flow. Each activation refreshes the wrapper through Refresh. Renaming checks a cooldown,
 * then the mojo cost from global config, before a confirm dialog leads to CreateNameFrame. Closing
 * commits any pending signature edit before the frame goes away.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base;
using rpc;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using System;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.GameState;

namespace  LittleEmpire2.GameLogic.UI
{
	internal class PlayerInfoFrame:GUIFrame
	{
		/// <summary>
		/// Set by the constructor, so it refers to the most recently built instance and stays null
		/// until one is built.
		/// </summary>
		public static PlayerInfoFrame Instance = null;

		public PlayerInfoFrame(int id)
            : base(id)
        {
 			Instance = this;
			isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

			mgr.RegisterHandler(SysUtil.StringToHash("ClosePlayerInfoMsg"), HandleClosePlayerInfoMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("ChangePasswordMsg"), HandleChangePasswordMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("ChangeAccountMsg"), HandleChangeAccountMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("ChangeHeadMsg"), HandleChangeHeadMsg);	
			mgr.RegisterHandler(SysUtil.StringToHash("AdviseMsg"), HandleAdviseMsg);	
			mgr.RegisterHandler(SysUtil.StringToHash("SettingMsg"), HandleSettingMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("PlayerRegisterMsg"), HandlePlayerRegister);
			mgr.RegisterHandler(SysUtil.StringToHash("VipInfoMsg"), HandleVipInfoMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("ChargeRewardFrmMsg"),HandleChargeRewardFrmMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("OnQuitGameBtn"),HandleQuitGameMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("ChangeNameMsg"),HandleChangeNameMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("ChangeSign"),HandleChangeSign);

        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("ClosePlayerInfoMsg"), HandleClosePlayerInfoMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ChangePasswordMsg"), HandleChangePasswordMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeAccountMsg"), HandleChangeAccountMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeHeadMsg"), HandleChangeHeadMsg);	
			mgr.UnRegisterHandler(SysUtil.StringToHash("AdviseMsg"), HandleAdviseMsg);	
			mgr.UnRegisterHandler(SysUtil.StringToHash("SettingMsg"), HandleSettingMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("PlayerRegisterMsg"), HandlePlayerRegister);
			mgr.UnRegisterHandler(SysUtil.StringToHash("VipInfoMsg"), HandleVipInfoMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ChargeRewardFrmMsg"),HandleChargeRewardFrmMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("OnQuitGameBtn"),HandleQuitGameMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeNameMsg"),HandleChangeNameMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ChangeSign"),HandleChangeSign);
		}
		
		private void HandleChangeNameMsg(GUIMsg msg)
		{
			DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			
			// While the rename cooldown is still running, the remaining seconds are formatted into
			// the message's {0} placeholder and the flow stops there.
			if(user.SetNameLeftTime>0)
			{
				string text=MultilanguageMgr.GetMutiText("text_1267");
				text=text.Replace("{0}",SysUtil.SecToStr(user.SetNameLeftTime));
				UICommon.ShowCommonDlg(text);
				return;
			}
			string showText=MultilanguageMgr.GetMutiText("text_1268");
			// The rename cost comes from global config. For example, with a cost of 100 and 80
			// mojo the player is sent to the shop's insufficient-mojo handling and no dialog is
			// shown; with 100 or more the confirm dialog appears and calls ChangeName with the
			// player's answer.
			showText=showText.Replace("{0}",App.Game.ConfigureMgr.Cfg.globalConf.renameMojo.ToString());
			if(user.ViewUser.mojo < App.Game.ConfigureMgr.Cfg.globalConf.renameMojo)
			{
				ShopFrame.Instance.DealInsufficientMojo();
				return;
			}
			UICommon.ShowCommonDlg(showText, true, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, ChangeName);
		}
		
		private void HandleChangeSign(GUIMsg msg)
		{
			CallWapperFunction("OnModifySignBegin");
		}
		
		public void ChangeName(bool Conform)
		{
			// Only a confirmed dialog opens the name frame. UserMojo is set after activation, and
			// a cancelled dialog does nothing.
			if(Conform)
			{
				App.Game.GUIFrameMgr.Active((int)GUIFrameID.CreateNameFrame);
				CreateNameFrame.Instance.UserMojo = true;
			}
		}
		
		private void HandleChargeRewardFrmMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.ChargeRewardFrame);
		}

		private void HandleVipInfoMsg(GUIMsg msg)
		{
	        App.Game.GUIFrameMgr.Active((int)GUIFrameID.VipInfoFrame);
		}
		
		private void HandleSettingMsg(GUIMsg msg)
		{
	        App.Game.GUIFrameMgr.Active((int)GUIFrameID.SettingFrame);
		}

		private void HandlePlayerRegister(GUIMsg msg)
		{
	        App.Game.GUIFrameMgr.Active((int)GUIFrameID.PlayerRegisterActivityFrame);
		}

		private void HandleAdviseMsg(GUIMsg msg)
		{
			CallWapperFunction("HandleAdvise");
		}
		
		private void OnAdvise()
		{
			// Turns literal backslash-n pairs into real newlines, then removes every space. For
			// example "a b\\nc" becomes "ab" and "c" on separate lines.
			string text=MultilanguageMgr.GetMutiText("text_1116").Replace("\\n","\n");
			text=text.Replace(" ",string.Empty);
			string title=MultilanguageMgr.GetMutiText("text_15");
			DescriptionDialogFrame.Instance.ShowDescriptionDialog(text,title);
		}

		private void HandleChangeHeadMsg(GUIMsg msg)
		{
	        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ChangeHeadFrame);
		}

		private void HandleChangePasswordMsg(GUIMsg msg)
		{
		}

		private void HandleChangeAccountMsg(GUIMsg msg)
		{
			// The profile frame closes first, then the state switches to login with a fresh
			// parameter object, and only after that is the game's back-to-login hook called.
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerInfoFrame);
            App.Game.GameStateMgr.SwitchTo(GameStateID.ST_LOGIN, new LoginStateParam());
            App.Game.OnBackToLogin();
		}

        public override void Active()
        {
			base.Active();
			Refresh();
        }

		/// <summary>
		/// Public so other code can redraw the open frame; it reloads the player data and the state
		/// of the Google button in the wrapper.
		/// </summary>
		public void Refresh()
		{
			CallWapperFunction("SetPlayerInfo");
			CallWapperFunction("UpdateGoogleBtn");
		}

		private void HandleClosePlayerInfoMsg(GUIMsg msg)
		{
			// The signature edit is committed before deactivation, while the wrapper is still
			// active.
			CallWapperFunction("ConfirmChangeSign");
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerInfoFrame);
			// The closing sound plays only when the frame has a root object that carries the
			// PlayerInfoFrameWrapper component.
			if(Root != null && Root.GetComponent<PlayerInfoFrameWrapper>() != null)
			{
				App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.bubble);
			}
		}
		
		private void HandleQuitGameMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerInfoFrame);
			App.Game.QuitGame();
		}
	}
}
