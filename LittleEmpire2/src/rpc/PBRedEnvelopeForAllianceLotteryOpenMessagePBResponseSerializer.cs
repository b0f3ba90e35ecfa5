/*
 * Typed Read and Write for the envelope draw open response, each a one-line hand-off to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceLotteryOpenMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceLotteryOpenMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, a fresh PBResponse with mojo at 0 is created and read into.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBResponse Read(global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
