/*
 * Connects the envelope draw view request to the shared ProtoFields helpers through a typed Read
 * and Write pair.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceGetLotteryViewMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceGetLotteryViewMessagePBRequestSerializer
    {
        /// <summary>
        /// If obj is null, a new PBRequest becomes the read target; otherwise obj is passed on, and
        /// the ProtoFields result is returned.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBRequest Read(global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBRequest(), protoReader);
        /// <summary>
        /// Writes obj as given, with no null handling of its own.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
