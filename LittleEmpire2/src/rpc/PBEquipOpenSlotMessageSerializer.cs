/*
 * Routes the whole open-slot envelope, with its four members, through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipOpenSlotMessage for DataModelSerializer.</summary>
    public static class PBEquipOpenSlotMessageSerializer
    {
        /// <summary>
        /// With a null obj, the result is a new envelope that can be reached only through the
        /// return value.
        /// </summary>
        public static global::rpc.PBEquipOpenSlotMessage Read(global::rpc.PBEquipOpenSlotMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipOpenSlotMessage(), protoReader);
        public static void Write(global::rpc.PBEquipOpenSlotMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
