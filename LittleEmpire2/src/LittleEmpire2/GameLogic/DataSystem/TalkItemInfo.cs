using com.zenmera.ralrorexserver.proto.chat;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// One chat message as the talk box lists it; MsgId is the request id that a sent message
    /// and the server's echo of it share.
    /// </summary>
    public class TalkItemInfo
    {
        public long MsgId;
        public PBChatViewMessage.PBMessage Msg;
    }
}
