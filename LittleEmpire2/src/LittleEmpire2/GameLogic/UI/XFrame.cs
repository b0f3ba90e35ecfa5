/*
 * Generic frame that records itself in the static Instance and registers a handler for the hashed
 * XMessage name, removing the same name and handler when handlers are unregistered.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI
{
    class XFrame : GUIFrame
    {
		public static	XFrame		Instance               = null;
		
		public XFrame(int id) : base(id)
        {
            // It sets neither isModal nor needBlurScene, so both keep whatever GUIFrame gives
            // them.
            Instance               = this;
        }
		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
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
    }
}
