/*
 * A modal frame whose activation does nothing beyond the base. It listens for an XMessage.
 */
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.UI
{
	internal class RecuritPreviewFrame : GUIFrame
	{
        public static RecuritPreviewFrame Instance = null;

        public RecuritPreviewFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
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
            // The `as` cast gives null for any other message type, and the handler then returns at
            // once.
            var m = msg as XGUIMsg;
            if (m == null) return;
        }

        public override void Active()
        {
            base.Active();
        }
    }
}
