/*
 * Connects PBViewGemFragment to the shared ProtoFields reader and writer through static Read and
 * Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewGemFragment for DataModelSerializer.</summary>
    public static class PBViewGemFragmentSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBViewGemFragment before the shared reader runs.
        /// </summary>
        public static global::view.PBViewGemFragment Read(global::view.PBViewGemFragment obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewGemFragment(), protoReader);
        public static void Write(global::view.PBViewGemFragment obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
