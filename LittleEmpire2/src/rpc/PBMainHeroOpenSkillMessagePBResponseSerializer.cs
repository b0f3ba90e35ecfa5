/*
 * Couples the open skill response body to ProtoFields, providing a fresh instance to Read when obj
 * is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMainHeroOpenSkillMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMainHeroOpenSkillMessagePBResponseSerializer
    {
        /// <summary>
        /// The returned value is whatever ProtoFields.Read gives back for the possibly new
        /// instance.
        /// </summary>
        public static global::rpc.PBMainHeroOpenSkillMessage.PBResponse Read(global::rpc.PBMainHeroOpenSkillMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMainHeroOpenSkillMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBMainHeroOpenSkillMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
