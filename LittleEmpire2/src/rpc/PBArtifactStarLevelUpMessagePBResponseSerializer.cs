/*
 * Passes the star level-up PBResponse, which declares no fields, to ProtoFields in both
 * directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactStarLevelUpMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArtifactStarLevelUpMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new empty response so the read has a target; otherwise the
        /// caller's object is passed on.
        /// </summary>
        public static global::rpc.PBArtifactStarLevelUpMessage.PBResponse Read(global::rpc.PBArtifactStarLevelUpMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactStarLevelUpMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBArtifactStarLevelUpMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
