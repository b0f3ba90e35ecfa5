/*
 * Modal frame that shows the reward list for the crusade entry at Index. Blur is left at the base
 * default.
 */
using System;

using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
	
	internal class CrusadeRewardFrame : GUIFrame
	{
		public static CrusadeRewardFrame Instance = null;
		public int Index;
		/// <summary>
		/// InBattle and ShowComplete are not read in this class. Index is the only value passed on,
		/// as the argument to InitRewardList.
		/// </summary>
		public bool InBattle;
		public bool ShowComplete;

		public CrusadeRewardFrame(int id) : base(id)
		{
			Instance = this;

			isModal = true;
			
		}
		
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
			
		}
		
		internal override void UnRegisterHandlers (GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
			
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
			CallWapperFunction("InitRewardList", Index);
		}
		
	}
}
