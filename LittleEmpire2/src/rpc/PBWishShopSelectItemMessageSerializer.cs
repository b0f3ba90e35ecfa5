/*
 * Sends a whole PBWishShopSelectItemMessage through ProtoFields for reading or writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopSelectItemMessage for DataModelSerializer.</summary>
    public static class PBWishShopSelectItemMessageSerializer
    {
        /// <summary>
        /// If obj is null, a new outer message is created first; the value ProtoFields.Read returns
        /// goes back to the caller.
        /// </summary>
        public static global::rpc.PBWishShopSelectItemMessage Read(global::rpc.PBWishShopSelectItemMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopSelectItemMessage(), protoReader);
        public static void Write(global::rpc.PBWishShopSelectItemMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
