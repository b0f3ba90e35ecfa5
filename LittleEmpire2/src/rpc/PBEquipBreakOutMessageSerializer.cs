/*
 * Serializes the outer PBEquipBreakOutMessage by handing it to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipBreakOutMessage for DataModelSerializer.</summary>
    public static class PBEquipBreakOutMessageSerializer
    {
        /// <summary>
        /// Reads into obj, or into a new message if obj is null, and returns ProtoFields.Read's
        /// result.
        /// </summary>
        public static global::rpc.PBEquipBreakOutMessage Read(global::rpc.PBEquipBreakOutMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipBreakOutMessage(), protoReader);
        /// <summary>
        /// Hands obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBEquipBreakOutMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
