/*
 * Hands a PBWishShopSelectItemMessage.PBResponse and a protobuf-net reader or writer on to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWishShopSelectItemMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWishShopSelectItemMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse, so ProtoFields.Read always has a target.
        /// </summary>
        public static global::rpc.PBWishShopSelectItemMessage.PBResponse Read(global::rpc.PBWishShopSelectItemMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWishShopSelectItemMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write, unlike Read, passes obj through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBWishShopSelectItemMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
