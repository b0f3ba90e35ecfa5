/*
 * Pairs a Read and a Write for the whole outer send message, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceSendMessage for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceSendMessageSerializer
    {
        /// <summary>
        /// The ?? operator gives ProtoFields.Read a new outer message when obj is null, and
        /// otherwise the caller's own instance.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceSendMessage Read(global::rpc.PBRedEnvelopeForAllianceSendMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceSendMessage(), protoReader);
        /// <summary>
        /// Write passes obj through with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceSendMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
