/*
 * Pairs a Read and a Write for the open call's nested request, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForPlayerOpenMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForPlayerOpenMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest before ProtoFields.Read is called, so a caller may
        /// pass null to get a new instance.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBRequest Read(global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write as given, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
