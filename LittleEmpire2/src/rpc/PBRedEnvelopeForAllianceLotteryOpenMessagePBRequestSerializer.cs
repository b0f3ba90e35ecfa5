/*
 * Routes the envelope draw open request through the shared ProtoFields helpers as one typed Read
 * and Write pair.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceLotteryOpenMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceLotteryOpenMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest so ProtoFields.Read always gets a target; that
        /// call's result is what Read returns.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBRequest Read(global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, no null replacement happens; obj is passed through.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
