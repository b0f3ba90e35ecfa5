/*
 * Handles the distribution-list request body in both directions through ProtoFields, replacing a
 * null read target with a new PBRequest before decoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetDropsDistListMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetDropsDistListMessagePBRequestSerializer
    {
        /// <summary>
        /// Callers can pass null to obtain a new body, or pass an instance to have that object
        /// filled instead.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetDropsDistListMessage.PBRequest Read(global::rpc.PBAllianceInstanceGetDropsDistListMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetDropsDistListMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetDropsDistListMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
