/*
 * Modal VIP-info frame: activation calls Refresh, which passes UpdateVipInfo to
 * CallWapperFunction, and two hashed GUI messages close it, one also opening the diamond purchase
 * frame and the other playing a sound.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
	class VipInfoFrame : GUIFrame
	{
		public static	VipInfoFrame	Instance               = null;

		public VipInfoFrame(int id) : base(id)
		{
			Instance					= this;
			isModal = true;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("BuyDiamondMsg"), new GUIMsgMgr.GUIMsgHandler(HandleBuyDiamondMsg));
			mgr.RegisterHandler(SysUtil.StringToHash("CloseVipInfoFrameMsg"), new GUIMsgMgr.GUIMsgHandler(HandleCloseVipInfoFrameMsg));
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			// Unregistration uses the same names and handlers as RegisterHandlers; the order
			// differs, but each pair still matches.
			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseVipInfoFrameMsg"), new GUIMsgMgr.GUIMsgHandler(HandleCloseVipInfoFrameMsg));
			mgr.UnRegisterHandler(SysUtil.StringToHash("BuyDiamondMsg"), new GUIMsgMgr.GUIMsgHandler(HandleBuyDiamondMsg));
		}

		private void HandleBuyDiamondMsg(GUIMsg Msg)
		{
			// The VIP frame is deactivated before the diamond frame is shown.
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.VipInfoFrame);
			UIUtils.ShowBuyDiamondFrame();
		}

		public override void Active()
		{
			base.Active();
			Refresh();
		}

		public void Refresh()
		{
			CallWapperFunction("UpdateVipInfo");
		}
		
		/// <summary>
		/// Separate from Refresh: it passes ShowCurVipInfo instead of UpdateVipInfo, and nothing in
		/// this class calls it.
		/// </summary>
		public void SetCurVipInfo()
		{
			CallWapperFunction("ShowCurVipInfo");
		}

		private void HandleCloseVipInfoFrameMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.VipInfoFrame);
			App.SoundMgr.Play(AudioResources.bubble);
		}
	}
}
