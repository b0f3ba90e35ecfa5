/*
 * Typed Read and Write for the envelope draw view response, delegating straight to ProtoFields in
 * both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceGetLotteryViewMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceGetLotteryViewMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a fresh PBResponse, whose list starts empty and whose totals
        /// start at 0.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBResponse Read(global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
