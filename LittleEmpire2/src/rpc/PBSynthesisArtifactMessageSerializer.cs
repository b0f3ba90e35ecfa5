/*
 * Entry points for reading and writing the whole PBSynthesisArtifactMessage envelope through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSynthesisArtifactMessage for DataModelSerializer.</summary>
    public static class PBSynthesisArtifactMessageSerializer
    {
        /// <summary>
        /// A supplied obj is the read target. When obj is null, a new envelope takes its place, so
        /// the call always has an instance.
        /// </summary>
        public static global::rpc.PBSynthesisArtifactMessage Read(global::rpc.PBSynthesisArtifactMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSynthesisArtifactMessage(), protoReader);
        /// <summary>
        /// The envelope goes to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBSynthesisArtifactMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
