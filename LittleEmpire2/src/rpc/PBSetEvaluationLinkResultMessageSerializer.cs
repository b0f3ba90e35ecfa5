/*
 * Sends reads and writes of the whole envelope to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSetEvaluationLinkResultMessage for DataModelSerializer.</summary>
    public static class PBSetEvaluationLinkResultMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope whose four members all start null, so callers should
        /// check request and response before use.
        /// </summary>
        public static global::rpc.PBSetEvaluationLinkResultMessage Read(global::rpc.PBSetEvaluationLinkResultMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSetEvaluationLinkResultMessage(), protoReader);
        /// <summary>
        /// The envelope goes to the helper as given, with no null check here.
        /// </summary>
        public static void Write(global::rpc.PBSetEvaluationLinkResultMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
