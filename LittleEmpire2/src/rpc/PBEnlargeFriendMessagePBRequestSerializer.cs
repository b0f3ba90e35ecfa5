/*
 * Moves PBEnlargeFriendMessage.PBRequest between an object and a protobuf stream via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeFriendMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEnlargeFriendMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, so addFriendNum always has a target;
        /// ProtoFields.Read's result is returned.
        /// </summary>
        public static global::rpc.PBEnlargeFriendMessage.PBRequest Read(global::rpc.PBEnlargeFriendMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnlargeFriendMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write untouched, with no null check.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeFriendMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
