/*
 * Delegates reading and writing of the delete-friend envelope to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBDeleteFriendMessage for DataModelSerializer.</summary>
    public static class PBDeleteFriendMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope with all four parts null.
        /// </summary>
        public static global::rpc.PBDeleteFriendMessage Read(global::rpc.PBDeleteFriendMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBDeleteFriendMessage(), protoReader);
        /// <summary>
        /// Passes obj along without a null check.
        /// </summary>
        public static void Write(global::rpc.PBDeleteFriendMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
