/*
 * Links PBViewArtifactFragment to ProtoFields for reading and writing.
 */
namespace view
{
    /// <summary>Reads and writes PBViewArtifactFragment for DataModelSerializer.</summary>
    public static class PBViewArtifactFragmentSerializer
    {
        /// <summary>
        /// The ?? makes a null obj read into a new PBViewArtifactFragment instead.
        /// </summary>
        public static global::view.PBViewArtifactFragment Read(global::view.PBViewArtifactFragment obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewArtifactFragment(), protoReader);
        /// <summary>
        /// Hands the object to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::view.PBViewArtifactFragment obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
