/*
 * A modal frame with a blurred background that lists red packets. Active delegates to Refresh.
 */
using LittleEmpire2.Base.Util;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
	public class RedPacketlistFrame : GUIFrame
	{
        public static RedPacketlistFrame Instance = null;

        public RedPacketlistFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        public override void Active()
        {
            base.Active();
            Refresh();
        }

        /// <summary>
        /// Public, so callers can rebuild the list while the frame is already open, without
        /// reactivating it.
        /// </summary>
        public void Refresh()
        {
            CallWapperFunction("InitRedPacketList", null);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
	}
}
