/*
 * Read and Write for items forward to ProtoFields. Only Read guards against null, by building a
 * new PBViewItem in its place.
 */
namespace view
{
    /// <summary>Reads and writes PBViewItem for DataModelSerializer.</summary>
    public static class PBViewItemSerializer
    {
        public static global::view.PBViewItem Read(global::view.PBViewItem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewItem(), protoReader);
        public static void Write(global::view.PBViewItem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
