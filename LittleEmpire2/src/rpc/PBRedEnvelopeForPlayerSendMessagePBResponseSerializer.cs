/*
 * Pairs a Read and a Write for the player send call's nested response, both forwarding to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForPlayerSendMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForPlayerSendMessagePBResponseSerializer
    {
        /// <summary>
        /// ?? gives ProtoFields.Read a new PBResponse when obj is null, and the caller's instance
        /// otherwise.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForPlayerSendMessage.PBResponse Read(global::rpc.PBRedEnvelopeForPlayerSendMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForPlayerSendMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write passes obj through as given, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForPlayerSendMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
