/*
 * Shows the alliance host dashboard in one of two modes, chosen by the static OpenMode, with the
 * member to act on in the static CachedMember; other code sets both before activation.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using view;

    internal class AllianceHostDashBoardFrame : GUIFrame
    {
        public static AllianceHostDashBoardFrame Instance = null;

        public static PBViewAllianceMember CachedMember;
        public static AllianceHostDashBoardFrameOpenMode OpenMode;

        public AllianceHostDashBoardFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        #region handle message

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }

        public override void Active()
        {
            base.Active();
            // EManage runs InitUIManage and EDonate runs InitUIDonate; any other OpenMode value
            // activates the frame without either init call.
            if (OpenMode == AllianceHostDashBoardFrameOpenMode.EManage)
            {
                CallWapperFunction("InitUIManage", null);
            }
            else if (OpenMode == AllianceHostDashBoardFrameOpenMode.EDonate)
            {
                CallWapperFunction("InitUIDonate", null);
            }
        }

        #endregion
    }
}
