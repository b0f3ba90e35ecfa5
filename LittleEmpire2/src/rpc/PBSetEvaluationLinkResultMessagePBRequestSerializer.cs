/*
 * Sends reads and writes of the nested request body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSetEvaluationLinkResultMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSetEvaluationLinkResultMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest before reading, so callers need not allocate
        /// one; the helper's return value is passed back as the result.
        /// </summary>
        public static global::rpc.PBSetEvaluationLinkResultMessage.PBRequest Read(global::rpc.PBSetEvaluationLinkResultMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSetEvaluationLinkResultMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, this passes obj to the helper as given, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBSetEvaluationLinkResultMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
