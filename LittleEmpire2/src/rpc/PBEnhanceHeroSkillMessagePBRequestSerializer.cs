/*
 * Moves PBEnhanceHeroSkillMessage.PBRequest and its four fields through ProtoFields in both
 * directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnhanceHeroSkillMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEnhanceHeroSkillMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new request with all four fields at their defaults before
        /// reading.
        /// </summary>
        public static global::rpc.PBEnhanceHeroSkillMessage.PBRequest Read(global::rpc.PBEnhanceHeroSkillMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnhanceHeroSkillMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBEnhanceHeroSkillMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
