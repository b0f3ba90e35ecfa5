/*
 * A modal frame with a blurred background. Before activation a caller sets Packet or
 * AlliancePacket and GetMojo. Active asks the wrapper to InitRedPacketGetFrame. DeActive clears
 * all three fields.
 */
using LittleEmpire2.Base.Util;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.UI
{
	public class RedPacketGetFrame : GUIFrame
	{
        public static RedPacketGetFrame Instance = null;
        public PBViewRedEnvelopForAlliance AlliancePacket;
        public int GetMojo = 0;
        public PBViewRedEnvelopForPlayer Packet;

        public RedPacketGetFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitRedPacketGetFrame",null);
        }

        public override void DeActive()
        {
            base.DeActive();
            // Cleared after the base deactivation, so the next opening starts with no packet and a
            // GetMojo of 0.
            Packet = null;
            AlliancePacket = null;
            GetMojo = 0;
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
