/*
 * Pairs a Read and a Write for the open call's nested response, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForPlayerOpenMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForPlayerOpenMessagePBResponseSerializer
    {
        /// <summary>
        /// If obj is null, a new PBResponse is created so that ProtoFields.Read always has a
        /// target. A non-null obj is used as is.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBResponse Read(global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write forwards obj directly, with no null substitution as Read has.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
