/*
 * Static Read and Write for the outer PBSyncStaminaMessage envelope, both forwarding to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSyncStaminaMessage for DataModelSerializer.</summary>
    public static class PBSyncStaminaMessageSerializer
    {
        /// <summary>
        /// An existing obj is passed through as the read target, and null is replaced by a new
        /// message.
        /// </summary>
        public static global::rpc.PBSyncStaminaMessage Read(global::rpc.PBSyncStaminaMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSyncStaminaMessage(), protoReader);
        /// <summary>
        /// No checks happen before ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBSyncStaminaMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
