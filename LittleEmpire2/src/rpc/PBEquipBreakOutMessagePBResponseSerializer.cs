/*
 * Reads and writes PBEquipBreakOutMessage.PBResponse by delegating each direction to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipBreakOutMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipBreakOutMessagePBResponseSerializer
    {
        /// <summary>
        /// Uses a new PBResponse when obj is null, so ProtoFields.Read always fills a real
        /// instance, and returns its value.
        /// </summary>
        public static global::rpc.PBEquipBreakOutMessage.PBResponse Read(global::rpc.PBEquipBreakOutMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipBreakOutMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null substitution when writing; obj is passed directly.
        /// </summary>
        public static void Write(global::rpc.PBEquipBreakOutMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
