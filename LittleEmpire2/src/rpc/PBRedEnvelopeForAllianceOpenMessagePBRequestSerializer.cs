/*
 * Gives the envelope open request a typed Read and Write pair that forward to the shared
 * ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceOpenMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceOpenMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest before reading, and the ProtoFields result is
        /// returned to the caller.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBRequest Read(global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed to ProtoFields.Write without a null check.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
