/*
 * Modal equipment picker. It is driven by static filter state that callers set before opening.
 * Active, or an explicit RebuildEquipList call, has the script rebuild its tables for
 * CurrnetPosIndex. DeActive resets most of the filters.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;


namespace LittleEmpire2.GameLogic.UI
{
	internal class EquipChooseFrame : GUIFrame
	{
		
		public static EquipChooseFrame Instance = null;
		
		/// <summary>
		/// These static fields carry the picker's context between the caller and the frame. For
		/// example, CurrnetPosIndex is the value passed to InitAllTables.
		/// </summary>
		public static long IgnoreEquipId = 0;
		public static int CurrnetPosIndex = 0;
		public static bool IsRefineFilter = false;
		public static bool IsResetFilter = false;
		public static int CurrentQuality = 0;
		
		
		public EquipChooseFrame(int id) : base(id)
		{
			Instance = this;
			
			isModal = true;

		} 
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("CloseEquipChooseMsg"), HandleCloseMsg);
			mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("CloseEquipChooseMsg"), HandleCloseMsg);
			mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
			
		}
		
		private void HandleCloseMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(217);
		}
		
		private void HandleXMessage(GUIMsg msg)
		{
			XGUIMsg xmsg = msg as XGUIMsg;
			if (xmsg == null)
				return;
			
		}
		
		public override void Active ()
		{
			base.Active();
			
			RebuildEquipList();
		}
		
		/// <summary>
		/// Can also be called while the frame is open, to redraw the tables after the position
		/// index changes.
		/// </summary>
		public void RebuildEquipList()
		{
			CallWapperFunction("InitAllTables", CurrnetPosIndex);
		}
	
		/// <summary>
		/// Resets the ignore id, position index and both filter flags. CurrentQuality is not reset,
		/// so it keeps its value into the next opening.
		/// </summary>
		public override void DeActive()
		{
			base.DeActive();
			
			IgnoreEquipId = 0;
			CurrnetPosIndex = 0;
			IsResetFilter = false;
			IsRefineFilter = false;
		}
		
		
	}
}
