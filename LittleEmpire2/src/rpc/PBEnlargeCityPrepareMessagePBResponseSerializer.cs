/*
 * Reads and writes PBEnlargeCityPrepareMessage.PBResponse by handing it to ProtoFields in each
 * direction.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeCityPrepareMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEnlargeCityPrepareMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before ProtoFields.Read runs, so playback can be
        /// filled into a real instance.
        /// </summary>
        public static global::rpc.PBEnlargeCityPrepareMessage.PBResponse Read(global::rpc.PBEnlargeCityPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnlargeCityPrepareMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null substitution on the write side; obj is forwarded directly.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeCityPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
