/*
 * Static Read and Write for PBViewGem that delegate to the shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewGem for DataModelSerializer.</summary>
    public static class PBViewGemSerializer
    {
        public static global::view.PBViewGem Read(global::view.PBViewGem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewGem(), protoReader);
        /// <summary>
        /// Write passes obj straight through; only Read substitutes a new object for null.
        /// </summary>
        public static void Write(global::view.PBViewGem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
