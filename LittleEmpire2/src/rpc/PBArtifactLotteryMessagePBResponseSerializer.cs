/*
 * Reads and writes the lottery PBResponse, the part that holds the rewards list, by delegating
 * both directions to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactLotteryMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArtifactLotteryMessagePBResponseSerializer
    {
        /// <summary>
        /// obj ?? new gives ProtoFields.Read a non-null response to fill, and its return value is
        /// what the caller gets back.
        /// </summary>
        public static global::rpc.PBArtifactLotteryMessage.PBResponse Read(global::rpc.PBArtifactLotteryMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactLotteryMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write unchanged, with no null check at this level.
        /// </summary>
        public static void Write(global::rpc.PBArtifactLotteryMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
