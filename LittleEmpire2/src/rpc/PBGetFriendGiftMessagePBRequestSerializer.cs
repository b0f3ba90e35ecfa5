/*
 * Sends PBGetFriendGiftMessage.PBRequest through ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetFriendGiftMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetFriendGiftMessagePBRequestSerializer
    {
        /// <summary>
        /// The ?? operator gives ProtoFields.Read a new PBRequest when obj is null, and the object
        /// it returns is handed back.
        /// </summary>
        public static global::rpc.PBGetFriendGiftMessage.PBRequest Read(global::rpc.PBGetFriendGiftMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetFriendGiftMessage.PBRequest(), protoReader);
        /// <summary>
        /// No null guard is applied on write; obj is forwarded directly.
        /// </summary>
        public static void Write(global::rpc.PBGetFriendGiftMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
