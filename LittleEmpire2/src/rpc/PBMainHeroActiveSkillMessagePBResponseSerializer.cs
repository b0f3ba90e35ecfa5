/*
 * Pairs the active skill response body with ProtoFields for reading and writing, creating an
 * instance for Read when needed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMainHeroActiveSkillMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMainHeroActiveSkillMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new, member-less response before ProtoFields.Read is called.
        /// </summary>
        public static global::rpc.PBMainHeroActiveSkillMessage.PBResponse Read(global::rpc.PBMainHeroActiveSkillMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMainHeroActiveSkillMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBMainHeroActiveSkillMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
