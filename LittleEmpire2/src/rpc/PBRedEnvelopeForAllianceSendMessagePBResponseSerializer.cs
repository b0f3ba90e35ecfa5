/*
 * Pairs a Read and a Write for the send call's nested response, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceSendMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceSendMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new, field-less PBResponse is created, so ProtoFields.Read never
        /// receives null, and a caller's existing instance is passed on as given.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceSendMessage.PBResponse Read(global::rpc.PBRedEnvelopeForAllianceSendMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceSendMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write hands obj over directly, with no substitution for null.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceSendMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
