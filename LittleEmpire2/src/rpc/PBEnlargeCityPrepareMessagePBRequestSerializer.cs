/*
 * Converts PBEnlargeCityPrepareMessage.PBRequest to and from a protobuf stream through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeCityPrepareMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEnlargeCityPrepareMessagePBRequestSerializer
    {
        /// <summary>
        /// Substitutes a new PBRequest for a null obj, so ProtoFields.Read always has an instance
        /// to fill, and returns its result.
        /// </summary>
        public static global::rpc.PBEnlargeCityPrepareMessage.PBRequest Read(global::rpc.PBEnlargeCityPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnlargeCityPrepareMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write exactly as passed, null included.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeCityPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
