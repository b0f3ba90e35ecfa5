/*
 * Typed Read and Write entry points for the alliance envelope list response, each a direct
 * delegation to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRedEnvelopeForAllianceGetAllViewMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRedEnvelopeForAllianceGetAllViewMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, a new PBResponse with its empty envelops list is created and read
        /// into.
        /// </summary>
        public static global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBResponse Read(global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
