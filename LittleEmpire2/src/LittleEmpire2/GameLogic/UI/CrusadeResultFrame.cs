/*
 * Modal crusade result frame, with no blur or show animation, that hands its Rewards list to the
 * script on activation.
 */
using System.Collections.Generic;

using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using rpc;
using view;
using config;
using LittleEmpire2.GameLogic.LogicObjs;


namespace LittleEmpire2.GameLogic.UI
{
	internal class CrusadeResultFrame : GUIFrame
	{
		public static CrusadeResultFrame Instance = null;
		
		/// <summary>
		/// Must be assigned before activation, because Active passes it as is to the script's
		/// SetData.
		/// </summary>
		public List<PBViewReward> Rewards;
		
		public CrusadeResultFrame(int id) : base(id)
		{
			
			Instance = this;
			isModal = true;
			haveShowAnimation = false;
			needBlurScene = false;
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
		}
		
		private void OnReceiveRewardCloseBtn(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(ID);
		}
		
		/// <summary>
		/// Closes this frame through its own ID, so it works whichever id the frame was built with.
		/// </summary>
		public void RewardFrameClose()
		{
			App.Game.GUIFrameMgr.DeActive(ID);
		}
		
		public override void Active ()
		{
			base.Active();
			CallWapperFunction("SetData", Rewards);
		}
	}
}
