/*
 * Runs a modal, scene-blurring popup with two exits: close it, or replace it with the mobile fee
 * charge activity frame.
 */
using UnityEngine;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;

namespace  LittleEmpire2.GameLogic.UI
{
	public class PlayerRegisterActivityFrame : GUIFrame
	{
		public static PlayerRegisterActivityFrame Instance = null;
		
		public PlayerRegisterActivityFrame(int id)
            : base(id)
        {
 			Instance = this;
			isModal = true;
 			needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("CloseMsg"), HandleCloseMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("GoActivityMobileFrameMsg"), HandleGotoMsg);
			
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseMsg"), HandleCloseMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("GoActivityMobileFrameMsg"), HandleGotoMsg);
			
		}

		public override void Active()
		{
			base.Active ();
		}
		
		private void HandleCloseMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerRegisterActivityFrame);
		}
		
		private void HandleGotoMsg(GUIMsg msg)
		{
			// This popup closes before the activity frame opens, so the two are never open
			// together.
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerRegisterActivityFrame);
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.ActivityMobileFeeChargeFrame);
		}

		
	}
}
