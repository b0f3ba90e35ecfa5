/*
 * Modal frame whose activation calls CallWapperFunction with Init and no argument; its upgrade
 * state lives in static fields, so it is shared by all instances and readable before any frame
 * exists.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;
using rpc;

namespace LittleEmpire2.GameLogic.UI
{
	class VersionUpdateFrame : GUIFrame
	{
		public static VersionUpdateFrame Instance = null;

		/// <summary>
		/// Static, so values set here persist after the frame closes and are not reset by this
		/// class.
		/// </summary>
		public static bool mustUpgrade = false;
		public static bool needUpgrade = false;
		public static string url;
		public static string serverText;

		public VersionUpdateFrame(int id) : base(id)
		{
			this.isModal = true;
			Instance = this;
			this.isModal = true;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			// Registered and unregistered under the same hashed name and handler.
			mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), new GUIMsgMgr.GUIMsgHandler(HandleXMessage));
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), new GUIMsgMgr.GUIMsgHandler(HandleXMessage));
		}

		private void HandleXMessage(GUIMsg msg)
		{
			XGUIMsg msgData = msg as XGUIMsg;
			if (msgData == null)
				return;
		}

		public override void Active()
		{
			base.Active();
			CallWapperFunction("Init");
		}
	}
}
