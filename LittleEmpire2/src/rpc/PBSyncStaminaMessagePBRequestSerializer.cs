/*
 * Gives PBSyncStaminaMessage.PBRequest typed static Read and Write methods. Each is a single call
 * into the shared ProtoFields reader or writer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSyncStaminaMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSyncStaminaMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new empty request first, so ProtoFields.Read always gets an
        /// instance. Its return value is handed straight back.
        /// </summary>
        public static global::rpc.PBSyncStaminaMessage.PBRequest Read(global::rpc.PBSyncStaminaMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSyncStaminaMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write unchanged, and null handling is left to that call.
        /// </summary>
        public static void Write(global::rpc.PBSyncStaminaMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
