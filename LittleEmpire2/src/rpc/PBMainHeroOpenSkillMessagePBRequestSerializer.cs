/*
 * Couples the open skill request body to ProtoFields, creating a target for Read when none is
 * passed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMainHeroOpenSkillMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMainHeroOpenSkillMessagePBRequestSerializer
    {
        /// <summary>
        /// Null obj becomes a new request with an empty skill list; a supplied instance is used as
        /// the target instead.
        /// </summary>
        public static global::rpc.PBMainHeroOpenSkillMessage.PBRequest Read(global::rpc.PBMainHeroOpenSkillMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMainHeroOpenSkillMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBMainHeroOpenSkillMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
