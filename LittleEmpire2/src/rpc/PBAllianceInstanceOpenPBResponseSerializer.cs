/*
 * Handles the open-call response body through ProtoFields both ways, and on read creates a new
 * PBResponse when the target is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceOpen.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceOpenPBResponseSerializer
    {
        /// <summary>
        /// The null substitution runs before delegation, so ProtoFields.Read is never called with a
        /// null target from here.
        /// </summary>
        public static global::rpc.PBAllianceInstanceOpen.PBResponse Read(global::rpc.PBAllianceInstanceOpen.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceOpen.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceOpen.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
