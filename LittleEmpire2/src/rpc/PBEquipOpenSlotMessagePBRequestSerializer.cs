/*
 * Bridges the open-slot request body to ProtoFields for both directions, keeping no state of its
 * own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipOpenSlotMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipOpenSlotMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new, empty PBRequest before reading. Otherwise the given
        /// instance is passed on.
        /// </summary>
        public static global::rpc.PBEquipOpenSlotMessage.PBRequest Read(global::rpc.PBEquipOpenSlotMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipOpenSlotMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBEquipOpenSlotMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
