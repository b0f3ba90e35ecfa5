/*
 * Handles the get-drops response body through ProtoFields in both directions, and on read builds a
 * new PBResponse when the target is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetDropsMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetDropsMessagePBResponseSerializer
    {
        /// <summary>
        /// Choosing the target before delegating means a null argument never reaches
        /// ProtoFields.Read here.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetDropsMessage.PBResponse Read(global::rpc.PBAllianceInstanceGetDropsMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetDropsMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetDropsMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
