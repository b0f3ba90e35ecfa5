/*
 * Hands the enhance-hero-skill envelope to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnhanceHeroSkillMessage for DataModelSerializer.</summary>
    public static class PBEnhanceHeroSkillMessageSerializer
    {
        /// <summary>
        /// When obj is null, a new envelope with four null parts goes to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBEnhanceHeroSkillMessage Read(global::rpc.PBEnhanceHeroSkillMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnhanceHeroSkillMessage(), protoReader);
        /// <summary>
        /// Forwards obj without checks.
        /// </summary>
        public static void Write(global::rpc.PBEnhanceHeroSkillMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
