/*
 * Runs the modal alliance creation dialog. Closing and confirming both deactivate the frame.
 * Confirming then sends a create request built from the name, announcement and icon gid held in
 * DataSysAlliance, so those fields must be filled before the confirm message arrives.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI.Utils;
    using rpc;
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;

    internal class AllianceCreateFrame : GUIFrame
    {
        public AllianceCreateFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
        }

        public static AllianceCreateFrame Instance = null;

        #region handle message

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseAllianceCreate"), HandleCloseAllianceCreate);
            mgr.RegisterHandler(SysUtil.StringToHash("AllianceCreate"), HandleAllianceCreate);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseAllianceCreate"), HandleCloseAllianceCreate);
            mgr.UnRegisterHandler(SysUtil.StringToHash("AllianceCreate"), HandleAllianceCreate);
        }

        private void HandleCloseAllianceCreate(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceCreateFrame);
        }

        private void HandleAllianceCreate(GUIMsg msg)
        {
            // The frame closes before the request is sent, so the dialog is gone whatever the
            // server replies.
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceCreateFrame);

            DataSysAlliance dataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
            // The values are read from DataSysAlliance at send time, not taken from the message.
            HttpMsgSender.HttpAllianceSender.SendAllianceCreateRequset(dataSys.AllianceName, dataSys.Announcement, dataSys.IconRelatedGid);
        }

        private void HandleCreateAlliance(GUIMsg msg)
        {
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", null);
        }

        #endregion
    }
}
