/*
 * Shows the modal screen for choosing alliance players for battle. Activation calls the wrapper's
 * InitUI with no argument. The one registered message, XMessage, is added and removed under the
 * same hashed name.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI.Utils;
    using rpc;
    using view;

    internal class AllianceChoosePlayerToBattleFrame : GUIFrame
    {
        public static AllianceChoosePlayerToBattleFrame Instance = null;

        public AllianceChoosePlayerToBattleFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        #region handle message

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);      

            // Registration and removal both hash the string, so the two names must match exactly.
            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", null);
        }

        private void HandleXMessage(GUIMsg msg)
        {
            XGUIMsg request = msg as XGUIMsg;

            if (request == null)
                return;
        }

        #endregion
    }
}
