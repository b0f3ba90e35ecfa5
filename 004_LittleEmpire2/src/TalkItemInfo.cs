using com.zenmera.ralrorexserver.proto.chat;

/// <summary>
/// One chat message of the talk screen, with the local id of a message sent from here until the
/// server's copy replaces it.
/// </summary>
public class TalkItemInfo
{
    public PBChatViewMessage.PBMessage Msg;
    public long MsgId;
}
