/*
 * Connects PBCrusadeFriendMessage.PBRequest to ProtoFields both ways. Read replaces a null obj
 * with a fresh PBRequest before the call and returns its result. Write hands obj over as given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFriendMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCrusadeFriendMessagePBRequestSerializer
    {
        public static global::rpc.PBCrusadeFriendMessage.PBRequest Read(global::rpc.PBCrusadeFriendMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFriendMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBCrusadeFriendMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
