/*
 * Passes PBEnhanceHeroAllEquipMessage.PBResponse, which maps no fields, to ProtoFields for reading
 * and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnhanceHeroAllEquipMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEnhanceHeroAllEquipMessagePBResponseSerializer
    {
        /// <summary>
        /// Uses a new empty response when obj is null, so ProtoFields.Read never receives null for
        /// it.
        /// </summary>
        public static global::rpc.PBEnhanceHeroAllEquipMessage.PBResponse Read(global::rpc.PBEnhanceHeroAllEquipMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnhanceHeroAllEquipMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj as given.
        /// </summary>
        public static void Write(global::rpc.PBEnhanceHeroAllEquipMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
