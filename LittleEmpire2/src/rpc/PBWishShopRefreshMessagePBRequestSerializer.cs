/*
 * Routes the request body, one boolean flag, through the shared ProtoFields read and write
 * helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWishShopRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new request with the flag false, and the ProtoFields.Read
        /// result is returned.
        /// </summary>
        public static global::rpc.PBWishShopRefreshMessage.PBRequest Read(global::rpc.PBWishShopRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopRefreshMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWishShopRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
