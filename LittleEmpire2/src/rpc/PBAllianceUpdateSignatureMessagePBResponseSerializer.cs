/*
 * Reads and writes PBAllianceUpdateSignatureMessage.PBResponse by passing it and a protobuf-net
 * reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceUpdateSignatureMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceUpdateSignatureMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a fresh PBResponse is created first, so ProtoFields.Read always
        /// receives an instance.
        /// </summary>
        public static global::rpc.PBAllianceUpdateSignatureMessage.PBResponse Read(global::rpc.PBAllianceUpdateSignatureMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceUpdateSignatureMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj straight to ProtoFields.Write, without a null check.
        /// </summary>
        public static void Write(global::rpc.PBAllianceUpdateSignatureMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
