/*
 * Non-modal frame that registers one handler, for XMessage, in RegisterHandlers and removes it
 * again in UnRegisterHandlers. The handler casts the message to XGUIMsg and returns at once when
 * the cast fails. Instance points at the most recently constructed frame, and no Active override
 * is added.
 */
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    class LatestLoginAccountFrame : GUIFrame
    {
        public static LatestLoginAccountFrame Instance = null;

        public LatestLoginAccountFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = false;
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

        private void HandleXMessage(GUIMsg msg)
        {
            var xmsg = msg as XGUIMsg;
            if (xmsg == null)
                return;
        }
    }
}
