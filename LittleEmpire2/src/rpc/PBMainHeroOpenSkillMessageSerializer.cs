/*
 * Delegates both directions of serialization for the outer open skill envelope to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMainHeroOpenSkillMessage for DataModelSerializer.</summary>
    public static class PBMainHeroOpenSkillMessageSerializer
    {
        /// <summary>
        /// Creates a new envelope only when obj is null, then reads into it through ProtoFields.
        /// </summary>
        public static global::rpc.PBMainHeroOpenSkillMessage Read(global::rpc.PBMainHeroOpenSkillMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMainHeroOpenSkillMessage(), protoReader);
        public static void Write(global::rpc.PBMainHeroOpenSkillMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
