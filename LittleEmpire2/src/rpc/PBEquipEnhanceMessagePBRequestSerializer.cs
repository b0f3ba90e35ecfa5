/*
 * Converts PBEquipEnhanceMessage.PBRequest to and from a protobuf stream via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipEnhanceMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipEnhanceMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest before ProtoFields.Read fills count, key and level;
        /// the result is returned.
        /// </summary>
        public static global::rpc.PBEquipEnhanceMessage.PBRequest Read(global::rpc.PBEquipEnhanceMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipEnhanceMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBEquipEnhanceMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
