/*
 * Delegates the star level-up request, with artId and its gid and materialId lists, to ProtoFields
 * for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactStarLevelUpMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArtifactStarLevelUpMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null a new request, with both lists already empty, is created before
        /// reading.
        /// </summary>
        public static global::rpc.PBArtifactStarLevelUpMessage.PBRequest Read(global::rpc.PBArtifactStarLevelUpMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactStarLevelUpMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArtifactStarLevelUpMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
