/*
 * Sends PBViewUserWishShopItem objects, with a protobuf reader or writer, through to ProtoFields
 * for reading and writing.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserWishShopItem for DataModelSerializer.</summary>
    public static class PBViewUserWishShopItemSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBViewUserWishShopItem, so ProtoFields always reads into a real
        /// object.
        /// </summary>
        public static global::view.PBViewUserWishShopItem Read(global::view.PBViewUserWishShopItem obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserWishShopItem(), protoReader);
        public static void Write(global::view.PBViewUserWishShopItem obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
