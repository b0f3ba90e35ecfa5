/*
 * Wraps the alliance envelope list request in a typed Read and Write pair that forwards to the
 * shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceGetAllViewMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceGetAllViewMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, so ProtoFields.Read always receives an object
        /// to fill and its result is returned as is.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBRequest Read(global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, obj is passed through without any null check.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
