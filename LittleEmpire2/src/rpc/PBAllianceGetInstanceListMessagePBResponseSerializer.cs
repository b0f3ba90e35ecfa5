/*
 * Bridges PBAllianceGetInstanceListMessage.PBResponse and protobuf-net streams by delegating each
 * direction to the shared ProtoFields helper, which does the actual field work.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetInstanceListMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceGetInstanceListMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a fresh PBResponse before reading, so callers may pass null
        /// and still get an instance back from ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBAllianceGetInstanceListMessage.PBResponse Read(global::rpc.PBAllianceGetInstanceListMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetInstanceListMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj straight to ProtoFields.Write; no substitute instance is made.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetInstanceListMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
