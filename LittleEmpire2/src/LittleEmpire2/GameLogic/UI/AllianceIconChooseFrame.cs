/*
 * Icon picker dialog: opening asks the wrapped UI script to build the picker, and two hashed
 * message names are routed to handlers, one of which closes the frame by its config id.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.UI.Utils;
    using rpc;

    /// <summary>
    /// Icon picker; OpenType is static and set by the caller before opening.
    /// </summary>
    internal class AllianceIconChooseFrame : GUIFrame
    {
        /// <summary>
        /// Being static, the value persists across openings and frame instances until a caller
        /// changes it.
        /// </summary>
        public static int OpenType;

        public static AllianceIconChooseFrame Instance = null;

        public AllianceIconChooseFrame(int id) : base(id)
        {
            // Holds the last frame constructed, so other code can reach it.
            Instance = this;
            isModal = true;
        }

        #region handle message

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            // Despite its name, HandleChooseMessage only closes the frame.
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceIconCloseMsg"), HandleChooseMessage);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceIconCreateMsg"), HandleAllianceIconCreate);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            // Each hash and handler pair must match RegisterHandlers exactly, or the handler stays
            // attached.
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceIconCloseMsg"), HandleChooseMessage);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceIconCreateMsg"), HandleAllianceIconCreate);
        }

        public override void Active()
        {
            base.Active();
            // Runs on every activation after base.Active, so the picker is rebuilt each time it
            // opens.
            CallWapperFunction("InitUI", null);
        }

        private void HandleChooseMessage(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceIconChooseFrame);
        }

        private void HandleAllianceIconCreate(GUIMsg msg)
        {
        }

        #endregion
    }
}
