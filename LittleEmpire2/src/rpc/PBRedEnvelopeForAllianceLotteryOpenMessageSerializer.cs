/*
 * Binds the outer envelope draw open message to the shared ProtoFields read and write helpers with
 * fixed types.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceLotteryOpenMessage for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceLotteryOpenMessageSerializer
    {
        /// <summary>
        /// Passing null creates a new PBRedEnvelopeForAllianceLotteryOpenMessage as the read
        /// target.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage Read(global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage(), protoReader);
        /// <summary>
        /// No null check is made before writing.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
