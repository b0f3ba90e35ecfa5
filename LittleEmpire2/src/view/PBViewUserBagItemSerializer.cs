/*
 * Read and Write for PBViewUserBagItem both delegate to ProtoFields. Read first swaps a null obj
 * for a new PBViewUserBagItem, so a null argument still yields an object.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserBagItem for DataModelSerializer.</summary>
    public static class PBViewUserBagItemSerializer
    {
        public static global::view.PBViewUserBagItem Read(global::view.PBViewUserBagItem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserBagItem(), protoReader);
        public static void Write(global::view.PBViewUserBagItem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
