/*
 * Connects PBViewUserMysteryItem with the ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserMysteryItem for DataModelSerializer.</summary>
    public static class PBViewUserMysteryItemSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new instance whose lists start empty. The result is whatever
        /// ProtoFields.Read returns, so keep it.
        /// </summary>
        public static global::view.PBViewUserMysteryItem Read(global::view.PBViewUserMysteryItem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserMysteryItem(), protoReader);
        public static void Write(global::view.PBViewUserMysteryItem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
