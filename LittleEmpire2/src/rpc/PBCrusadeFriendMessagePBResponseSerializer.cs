/*
 * Routes PBCrusadeFriendMessage.PBResponse through ProtoFields. Read uses obj, or a new PBResponse
 * with an empty heros list when obj is null, and returns the ProtoFields.Read result. Write passes
 * obj straight on.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFriendMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCrusadeFriendMessagePBResponseSerializer
    {
        public static global::rpc.PBCrusadeFriendMessage.PBResponse Read(global::rpc.PBCrusadeFriendMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFriendMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBCrusadeFriendMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
