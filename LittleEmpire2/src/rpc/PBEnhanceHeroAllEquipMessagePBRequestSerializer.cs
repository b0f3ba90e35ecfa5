/*
 * Passes PBEnhanceHeroAllEquipMessage.PBRequest, with its heroId, to ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnhanceHeroAllEquipMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEnhanceHeroAllEquipMessagePBRequestSerializer
    {
        /// <summary>
        /// Builds a new request with heroId 0 when obj is null; an existing request goes through
        /// unchanged.
        /// </summary>
        public static global::rpc.PBEnhanceHeroAllEquipMessage.PBRequest Read(global::rpc.PBEnhanceHeroAllEquipMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnhanceHeroAllEquipMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj as given.
        /// </summary>
        public static void Write(global::rpc.PBEnhanceHeroAllEquipMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
