/*
 * Adapter for the memberless PBHeroSkillResetMessage.PBResponse that delegates both directions to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroSkillResetMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBHeroSkillResetMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse before ProtoFields.Read sees it, so that call
        /// never receives null.
        /// </summary>
        public static global::rpc.PBHeroSkillResetMessage.PBResponse Read(global::rpc.PBHeroSkillResetMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroSkillResetMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed on as given.
        /// </summary>
        public static void Write(global::rpc.PBHeroSkillResetMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
