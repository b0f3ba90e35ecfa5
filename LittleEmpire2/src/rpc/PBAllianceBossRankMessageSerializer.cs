/*
 * Reads and writes PBAllianceBossRankMessage by passing both directions straight to the shared
 * ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossRankMessage for DataModelSerializer.</summary>
    public static class PBAllianceBossRankMessageSerializer
    {
        /// <summary>
        /// When obj is null a new message is built first, so the helper is always handed an
        /// instance to fill.
        /// </summary>
        public static global::rpc.PBAllianceBossRankMessage Read(global::rpc.PBAllianceBossRankMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossRankMessage(), protoReader);
        /// <summary>
        /// obj is passed on without a null check.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossRankMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
