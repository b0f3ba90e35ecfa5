/*
 * Static Read and Write for PBSynthesisArtifactMessage.PBResponse, both thin calls into
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSynthesisArtifactMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSynthesisArtifactMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new empty response before reading, and the result of
        /// ProtoFields.Read is returned as is.
        /// </summary>
        public static global::rpc.PBSynthesisArtifactMessage.PBResponse Read(global::rpc.PBSynthesisArtifactMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSynthesisArtifactMessage.PBResponse(), protoReader);
        /// <summary>
        /// Writing passes obj through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSynthesisArtifactMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
