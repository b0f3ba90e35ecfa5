/*
 * Modal frame with its show animation turned off that listens for XMessage, registering in
 * RegisterHandlers and removing in UnRegisterHandlers; the handler returns at once when the
 * message is not an XGUIMsg.
 */
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Tip: Loading框之间的消息传输使用Msg机制
    /// </summary>
    class LoadingFrame : GUIFrame
    {
        public LoadingFrame(int id)
            : base(id)
        {
            isModal = true;
            haveShowAnimation = false;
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
