/*
 * Moves PBEnhanceHeroSkillMessage.PBResponse, which has no mapped fields, through ProtoFields in
 * both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnhanceHeroSkillMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEnhanceHeroSkillMessagePBResponseSerializer
    {
        /// <summary>
        /// A new empty response takes the place of a null obj, and a given one is passed on.
        /// </summary>
        public static global::rpc.PBEnhanceHeroSkillMessage.PBResponse Read(global::rpc.PBEnhanceHeroSkillMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnhanceHeroSkillMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBEnhanceHeroSkillMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
