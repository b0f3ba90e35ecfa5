/*
 * Routes the star level-up envelope through ProtoFields for both reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactStarLevelUpMessage for DataModelSerializer.</summary>
    public static class PBArtifactStarLevelUpMessageSerializer
    {
        /// <summary>
        /// Null obj is replaced by a new envelope before reading, so ProtoFields.Read always gets
        /// an instance from this method.
        /// </summary>
        public static global::rpc.PBArtifactStarLevelUpMessage Read(global::rpc.PBArtifactStarLevelUpMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactStarLevelUpMessage(), protoReader);
        public static void Write(global::rpc.PBArtifactStarLevelUpMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
