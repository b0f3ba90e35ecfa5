/*
 * Pairs PBSyncStaminaMessage.PBResponse with static Read and Write entry points, both forwarding
 * to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSyncStaminaMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSyncStaminaMessagePBResponseSerializer
    {
        /// <summary>
        /// With obj ?? new, reading into a null target starts from a fresh response instead of
        /// passing null on.
        /// </summary>
        public static global::rpc.PBSyncStaminaMessage.PBResponse Read(global::rpc.PBSyncStaminaMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSyncStaminaMessage.PBResponse(), protoReader);
        /// <summary>
        /// Writing forwards obj as given.
        /// </summary>
        public static void Write(global::rpc.PBSyncStaminaMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
