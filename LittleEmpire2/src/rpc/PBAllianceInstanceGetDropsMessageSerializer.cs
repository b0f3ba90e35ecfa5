/*
 * Moves the outer get-drops envelope through ProtoFields both ways, and on read creates a new
 * envelope when the caller passes null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetDropsMessage for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetDropsMessageSerializer
    {
        public static global::rpc.PBAllianceInstanceGetDropsMessage Read(global::rpc.PBAllianceInstanceGetDropsMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetDropsMessage(), protoReader);
        /// <summary>
        /// The write path does no null handling of its own, so obj is passed through exactly as
        /// given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceGetDropsMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
