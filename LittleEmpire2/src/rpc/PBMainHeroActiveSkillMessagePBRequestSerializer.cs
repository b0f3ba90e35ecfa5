/*
 * Pairs the active skill request body with ProtoFields for reading and writing, providing a target
 * instance when Read gets none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMainHeroActiveSkillMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMainHeroActiveSkillMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null a new request with pvp false and an empty skillPos list becomes the
        /// target.
        /// </summary>
        public static global::rpc.PBMainHeroActiveSkillMessage.PBRequest Read(global::rpc.PBMainHeroActiveSkillMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMainHeroActiveSkillMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBMainHeroActiveSkillMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
