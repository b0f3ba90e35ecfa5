/*
 * Hands a PBWishShopSelectItemMessage.PBRequest and a protobuf-net reader or writer on to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopSelectItemMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWishShopSelectItemMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new PBRequest whose item list starts empty becomes the target passed
        /// to ProtoFields.Read, and that call's result is returned.
        /// </summary>
        public static global::rpc.PBWishShopSelectItemMessage.PBRequest Read(global::rpc.PBWishShopSelectItemMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopSelectItemMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWishShopSelectItemMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
