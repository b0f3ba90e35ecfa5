/*
 * Reads and writes PBAllianceUpdateSignatureMessage.PBRequest by passing it and a protobuf-net
 * reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceUpdateSignatureMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceUpdateSignatureMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest, whose signature starts non-null, before
        /// ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBAllianceUpdateSignatureMessage.PBRequest Read(global::rpc.PBAllianceUpdateSignatureMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceUpdateSignatureMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed on as given; no instance is created for null.
        /// </summary>
        public static void Write(global::rpc.PBAllianceUpdateSignatureMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
