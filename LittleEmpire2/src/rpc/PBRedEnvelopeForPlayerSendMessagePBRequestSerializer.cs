/*
 * Pairs a Read and a Write for the player send call's nested request, both forwarding to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForPlayerSendMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForPlayerSendMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, whose wishes starts as an empty string,
        /// before ProtoFields.Read is called.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForPlayerSendMessage.PBRequest Read(global::rpc.PBRedEnvelopeForPlayerSendMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForPlayerSendMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is forwarded to ProtoFields.Write with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForPlayerSendMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
