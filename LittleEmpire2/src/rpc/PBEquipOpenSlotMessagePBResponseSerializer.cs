/*
 * Bridges the open-slot response body to ProtoFields. Read and Write are independent, stateless
 * forwards.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipOpenSlotMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipOpenSlotMessagePBResponseSerializer
    {
        /// <summary>
        /// Because of the null fallback, callers can pass null and take the fresh PBResponse from
        /// the return value.
        /// </summary>
        public static global::rpc.PBEquipOpenSlotMessage.PBResponse Read(global::rpc.PBEquipOpenSlotMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipOpenSlotMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBEquipOpenSlotMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
