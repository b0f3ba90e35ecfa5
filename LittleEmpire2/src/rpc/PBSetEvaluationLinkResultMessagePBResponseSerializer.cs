/*
 * Sends reads and writes of the nested response body, which declares no fields, to the shared
 * ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSetEvaluationLinkResultMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSetEvaluationLinkResultMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before the helper sees it, and whatever the helper
        /// returns is the result.
        /// </summary>
        public static global::rpc.PBSetEvaluationLinkResultMessage.PBResponse Read(global::rpc.PBSetEvaluationLinkResultMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSetEvaluationLinkResultMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj reaches the helper exactly as passed; only Read substitutes a new instance for null.
        /// </summary>
        public static void Write(global::rpc.PBSetEvaluationLinkResultMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
