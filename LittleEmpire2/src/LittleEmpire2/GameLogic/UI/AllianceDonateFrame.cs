/*
 * Controls the alliance donation dialog, which, unlike most sibling frames, is not set modal.
 * Activation calls the wrapper's InitUI, and the close message deactivates the frame by its
 * GUIFrameID. The donation amount and type live in static fields for other code to set or read.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using rpc;

    internal class AllianceDonateFrame : GUIFrame
    {
        public AllianceDonateFrame(int id) : base(id)
        {
            Instance = this;
        }

        /// <summary>
        /// Static, so the value persists between openings; nothing in this class resets it.
        /// </summary>
        public static int DonateNum;
        public static int DonateType;

        public static AllianceDonateFrame Instance = null;

        #region handle message

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("AllianceDonateClose"), HandleAllianceDonateClose);
            // The confirm message name AllianceDonateConfirm maps to HandleAllianceDonate, and
            // unregistration uses the same pairing.
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceDonateConfirm"), HandleAllianceDonate);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceDonateClose"), HandleAllianceDonateClose);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceDonateConfirm"), HandleAllianceDonate);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", null);
        }

        private void HandleAllianceDonateClose(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceDonateFrame);
        }

        private void HandleAllianceDonate(GUIMsg msg)
        {
        }

        #endregion
    }
}
