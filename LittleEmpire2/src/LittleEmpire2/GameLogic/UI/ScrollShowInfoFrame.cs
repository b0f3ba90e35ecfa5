/*
 * A modal, unblurred frame whose setup happens in its UI wrapper: activation calls the wrapper's
 * InitUI. While its handlers are registered it also listens for GUI messages hashed from
 * "XMessage".
 */
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    class ScrollShowInfoFrame : GUIFrame
    {
        public static PBViewHeroArtifact ScrollView;
        public static ScrollShowInfoFrame Instance = null;

        public ScrollShowInfoFrame(int id)
            : base(id)
        {
            ScrollShowInfoFrame.Instance = this;
            isModal = true;
            needBlurScene = false;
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
			// Messages that are not XGUIMsg are dropped by returning early, and an XGUIMsg is not
			// processed further.
			var xMsg = msg as XGUIMsg;
			if (xMsg == null)
			{
				return;
			}
		}

		public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI");
        }
    }
}
