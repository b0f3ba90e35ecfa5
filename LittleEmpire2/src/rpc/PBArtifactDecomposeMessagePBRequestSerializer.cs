/*
 * Supplies DataModelSerializer with Read and Write for PBArtifactDecomposeMessage.PBRequest and
 * delegates both to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArtifactDecomposeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArtifactDecomposeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new request with an empty idList before ProtoFields.Read receives
        /// it.
        /// </summary>
        public static global::rpc.PBArtifactDecomposeMessage.PBRequest Read(global::rpc.PBArtifactDecomposeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArtifactDecomposeMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArtifactDecomposeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
