/*
 * Passes a PBWorldBossFightMessage.PBResponse and a protobuf-net reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWorldBossFightMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBResponse, so ProtoFields.Read always receives an
        /// instance.
        /// </summary>
        public static global::rpc.PBWorldBossFightMessage.PBResponse Read(global::rpc.PBWorldBossFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossFightMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null substitution happens here.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
