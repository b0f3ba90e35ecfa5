/*
 * Reads and writes PBEquipEnhanceMessage.PBResponse by delegating both directions to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipEnhanceMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipEnhanceMessagePBResponseSerializer
    {
        /// <summary>
        /// Substitutes a new PBResponse for a null obj, so ProtoFields.Read always has a target,
        /// and returns its result.
        /// </summary>
        public static global::rpc.PBEquipEnhanceMessage.PBResponse Read(global::rpc.PBEquipEnhanceMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipEnhanceMessage.PBResponse(), protoReader);
        /// <summary>
        /// Writing does no null substitution; obj is passed as given.
        /// </summary>
        public static void Write(global::rpc.PBEquipEnhanceMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
