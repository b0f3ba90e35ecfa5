/*
 * Modal frame whose activation asks its wrapper to run "InitUI". InlayState, GemGid and Slot are
 * static, so they keep their values between openings and can be read without the instance. It
 * subscribes to "XMessage" on the GUI message manager while registered.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
    class GemInlayConfirmFrame : GUIFrame
    {
        public static GemInlayConfirmFrame Instance = null;

        public static XDataGemInlayItem.EGemSoltCurState InlayState;
        public static int GemGid = 0;
        public static int Slot = 0;

        public GemInlayConfirmFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        void HandleXMessage(GUIMsg msg)
        {
            XGUIMsg m = msg as XGUIMsg;
            // Only XGUIMsg instances get past this check.
            if (m == null) return;

            
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", null);
        }
        
    }
}
