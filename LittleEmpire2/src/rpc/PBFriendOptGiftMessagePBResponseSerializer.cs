/*
 * Connects the nested gift response type to the shared ProtoFields read and write helpers through
 * two static methods.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFriendOptGiftMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBFriendOptGiftMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before reading, so the helper never receives null; a
        /// supplied instance goes through.
        /// </summary>
        public static global::rpc.PBFriendOptGiftMessage.PBResponse Read(global::rpc.PBFriendOptGiftMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFriendOptGiftMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj directly to ProtoFields.Write; only Read substitutes for null.
        /// </summary>
        public static void Write(global::rpc.PBFriendOptGiftMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
