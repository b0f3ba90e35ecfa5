/*
 * Reads and writes the outer PBCrusadeFriendMessage via ProtoFields. A null obj on Read becomes a
 * new message whose four parts start null. Write forwards obj directly.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFriendMessage for DataModelSerializer.</summary>
    public static class PBCrusadeFriendMessageSerializer
    {
        public static global::rpc.PBCrusadeFriendMessage Read(global::rpc.PBCrusadeFriendMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeFriendMessage(), protoReader);
        public static void Write(global::rpc.PBCrusadeFriendMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
