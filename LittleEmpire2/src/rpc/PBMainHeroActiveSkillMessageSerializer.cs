/*
 * Delegates reading and writing of the outer active skill envelope to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMainHeroActiveSkillMessage for DataModelSerializer.</summary>
    public static class PBMainHeroActiveSkillMessageSerializer
    {
        /// <summary>
        /// Ensures a non-null envelope before reading and returns the ProtoFields.Read result.
        /// </summary>
        public static global::rpc.PBMainHeroActiveSkillMessage Read(global::rpc.PBMainHeroActiveSkillMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMainHeroActiveSkillMessage(), protoReader);
        public static void Write(global::rpc.PBMainHeroActiveSkillMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
