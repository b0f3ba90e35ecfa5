/*
 * Bridges PBArtifactLotteryMessage.PBRequest to ProtoFields for reading and writing; the nested
 * type is named in full because it is declared inside the lottery message.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactLotteryMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArtifactLotteryMessagePBRequestSerializer
    {
        /// <summary>
        /// The caller's instance is passed on as the read target; null is swapped for a new request
        /// first.
        /// </summary>
        public static global::rpc.PBArtifactLotteryMessage.PBRequest Read(global::rpc.PBArtifactLotteryMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactLotteryMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArtifactLotteryMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
