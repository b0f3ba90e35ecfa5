/*
 * Gives the outer envelope draw view message a typed read and write pair over the shared
 * ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceGetLotteryViewMessage for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceGetLotteryViewMessageSerializer
    {
        /// <summary>
        /// Passing null creates a new PBRedEnvelopeForAllianceGetLotteryViewMessage for the read; a
        /// non-null obj is used as given.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage Read(global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage(), protoReader);
        /// <summary>
        /// No null check precedes the write.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
