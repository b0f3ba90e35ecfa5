/*
 * Holds a user id and name for a modal, blurred red-packet frame whose UI is built by the
 * wrapper's InitSendRedPacketFrame when it becomes active. Callers set SendUserId and SendUserName
 * on the static Instance, and SetSendUserName pushes the name to the wrapper. DeActive resets both
 * fields, so the next opening starts from id 0 and an empty name unless a caller sets them again.
 */
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;


namespace LittleEmpire2.GameLogic.UI
{
    public class SendRedPacketFrame : GUIFrame
    {
        public static SendRedPacketFrame Instance = null;
        public long SendUserId;
        public string SendUserName;
        public PBItemConf ItemConf;

        public SendRedPacketFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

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
            CallWapperFunction("InitSendRedPacketFrame");
        }

        public override void DeActive()
        {
            base.DeActive();
            SendUserId = 0;
            SendUserName = string.Empty;
        }

        public void SetSendUserName()
        {
            // Sends whatever SendUserName holds at call time, so the field must be set first.
            CallWapperFunction("SetSendUserName", SendUserName);
        }
    }
}
