/*
 * Pairs a Read and a Write for the send call's nested request, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceSendMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceSendMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, so ProtoFields.Read always gets an instance,
        /// while a non-null obj is passed on unchanged.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceSendMessage.PBRequest Read(global::rpc.PBRedEnvelopeForAllianceSendMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceSendMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, Write forwards obj with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceSendMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
