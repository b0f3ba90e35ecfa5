/*
 * Pairs a Read and a Write for the outer player send message, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForPlayerSendMessage for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForPlayerSendMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new outer message, so ProtoFields.Read is never handed null.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForPlayerSendMessage Read(global::rpc.PBRedEnvelopeForPlayerSendMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForPlayerSendMessage(), protoReader);
        /// <summary>
        /// Write forwards obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForPlayerSendMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
