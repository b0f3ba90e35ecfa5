/*
 * Modal, unblurred frame listing soldiers returned or sold after a crusade. It initialises its
 * script UI on activation and closes when the "CloseWarriorReturn" message arrives.
 */
using System.Collections.Generic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
	internal class CrusadeWarriorReturnFrame : GUIFrame
	{
		public static CrusadeWarriorReturnFrame Instance = null;

		/// <summary>
		/// All three lists start empty and are not read in this class, so callers fill them before
		/// the frame opens.
		/// </summary>
		public List<int> returnSoldiers = new List<int>();
		public List<int> soldSoldiers = new List<int>();
		public List<view.PBViewReward> soldRewards = new List<view.PBViewReward>(); 
		
		public CrusadeWarriorReturnFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = false;

		} 

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("CloseWarriorReturn"), HandleCloseWarriorReturn);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseWarriorReturn"), HandleCloseWarriorReturn);
			
		}
		
		private void HandleCloseWarriorReturn(GUIMsg msg)
		{
			// Closes by the fixed id 210, not through ID.
			App.Game.GUIFrameMgr.DeActive(210);
		}
		
		public override void Active ()
		{
			base.Active();
			
			CallWapperFunction("InitUI");
		}
	}
}
