/*
 * Serializes the outer PBEnlargeFriendMessage envelope by delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeFriendMessage for DataModelSerializer.</summary>
    public static class PBEnlargeFriendMessageSerializer
    {
        /// <summary>
        /// Fills obj, or a fresh envelope when obj is null, and returns ProtoFields.Read's result.
        /// </summary>
        public static global::rpc.PBEnlargeFriendMessage Read(global::rpc.PBEnlargeFriendMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnlargeFriendMessage(), protoReader);
        /// <summary>
        /// Passes obj straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeFriendMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
