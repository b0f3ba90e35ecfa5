/*
 * Typed static Read and Write for PBSynthesisArtifactMessage.PBRequest, each forwarding to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSynthesisArtifactMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSynthesisArtifactMessagePBRequestSerializer
    {
        /// <summary>
        /// If obj is null, a new request is created first, so ProtoFields.Read never receives null.
        /// Whatever it returns is returned here.
        /// </summary>
        public static global::rpc.PBSynthesisArtifactMessage.PBRequest Read(global::rpc.PBSynthesisArtifactMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSynthesisArtifactMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed on without any change or check.
        /// </summary>
        public static void Write(global::rpc.PBSynthesisArtifactMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
