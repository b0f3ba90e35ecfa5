/*
 * Pairs a Read and a Write for the outer open message, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForPlayerOpenMessage for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForPlayerOpenMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new outer message, so ProtoFields.Read always receives an
        /// instance.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForPlayerOpenMessage Read(global::rpc.PBRedEnvelopeForPlayerOpenMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForPlayerOpenMessage(), protoReader);
        /// <summary>
        /// Write passes obj unchanged, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForPlayerOpenMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
