/*
 * Static forwarding layer between protobuf-net readers or writers and ProtoFields for the
 * PBHeroSkillResetMessage envelope.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroSkillResetMessage for DataModelSerializer.</summary>
    public static class PBHeroSkillResetMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope with all four parts null.
        /// </summary>
        public static global::rpc.PBHeroSkillResetMessage Read(global::rpc.PBHeroSkillResetMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroSkillResetMessage(), protoReader);
        public static void Write(global::rpc.PBHeroSkillResetMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
