/*
 * Forwards PBHeroSkillResetMessage.PBRequest to the shared ProtoFields read and write routines.
 * The class has no fields, so it needs no setup before either call.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroSkillResetMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBHeroSkillResetMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, the read starts from a new PBRequest with heroId 0.
        /// </summary>
        public static global::rpc.PBHeroSkillResetMessage.PBRequest Read(global::rpc.PBHeroSkillResetMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroSkillResetMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBHeroSkillResetMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
