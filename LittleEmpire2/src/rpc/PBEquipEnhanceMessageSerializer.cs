/*
 * Serializes the outer PBEquipEnhanceMessage by handing it to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipEnhanceMessage for DataModelSerializer.</summary>
    public static class PBEquipEnhanceMessageSerializer
    {
        /// <summary>
        /// Reads into obj, or into a new message when obj is null, and returns ProtoFields.Read's
        /// value.
        /// </summary>
        public static global::rpc.PBEquipEnhanceMessage Read(global::rpc.PBEquipEnhanceMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipEnhanceMessage(), protoReader);
        /// <summary>
        /// Passes obj straight through to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBEquipEnhanceMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
