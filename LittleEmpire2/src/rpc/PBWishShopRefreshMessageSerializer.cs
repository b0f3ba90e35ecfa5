/*
 * Routes reading and writing of a whole PBWishShopRefreshMessage through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopRefreshMessage for DataModelSerializer.</summary>
    public static class PBWishShopRefreshMessageSerializer
    {
        /// <summary>
        /// If obj is null, a fresh message becomes the read target; otherwise the given instance is
        /// handed in, and ProtoFields.Read's result is returned.
        /// </summary>
        public static global::rpc.PBWishShopRefreshMessage Read(global::rpc.PBWishShopRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopRefreshMessage(), protoReader);
        public static void Write(global::rpc.PBWishShopRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
