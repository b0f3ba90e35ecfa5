/*
 * Static Read and Write for PBUseGoldenFingerMessage.PBResponse, forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUseGoldenFingerMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBUseGoldenFingerMessagePBResponseSerializer
    {
        /// <summary>
        /// A null target becomes a new response whose golds list starts empty, not null.
        /// </summary>
        public static global::rpc.PBUseGoldenFingerMessage.PBResponse Read(global::rpc.PBUseGoldenFingerMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUseGoldenFingerMessage.PBResponse(), protoReader);
        /// <summary>
        /// Writing hands obj on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBUseGoldenFingerMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
