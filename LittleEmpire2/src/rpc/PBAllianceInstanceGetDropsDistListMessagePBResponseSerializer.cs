/*
 * Handles the distribution-list response body through ProtoFields in both directions, supplying a
 * new PBResponse on read when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetDropsDistListMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetDropsDistListMessagePBResponseSerializer
    {
        /// <summary>
        /// ProtoFields therefore always gets a non-null object on this read path, whatever the
        /// caller passes.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetDropsDistListMessage.PBResponse Read(global::rpc.PBAllianceInstanceGetDropsDistListMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetDropsDistListMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetDropsDistListMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
