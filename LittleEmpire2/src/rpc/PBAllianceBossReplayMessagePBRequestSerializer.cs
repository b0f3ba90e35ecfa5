/*
 * Reads and writes PBAllianceBossReplayMessage.PBRequest, a message with no declared fields,
 * through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossReplayMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceBossReplayMessagePBRequestSerializer
    {
        /// <summary>
        /// Substitutes a new PBRequest for a null obj, so the helper never reads into null on this
        /// path.
        /// </summary>
        public static global::rpc.PBAllianceBossReplayMessage.PBRequest Read(global::rpc.PBAllianceBossReplayMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossReplayMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes obj along without checks.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossReplayMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
