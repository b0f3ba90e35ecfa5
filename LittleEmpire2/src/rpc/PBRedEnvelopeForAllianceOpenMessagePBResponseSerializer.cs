/*
 * Typed Read and Write for the envelope open response, delegating directly to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceOpenMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceOpenMessagePBResponseSerializer
    {
        /// <summary>
        /// If obj is null, a fresh PBResponse with mojoGain at 0 is created and read into.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBResponse Read(global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null substitution happens on the write path.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
