/*
 * Sends reads and writes of the field-less response body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBShopExchangeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBShopExchangeMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse, and the helper's return value becomes the
        /// result.
        /// </summary>
        public static global::rpc.PBShopExchangeMessage.PBResponse Read(global::rpc.PBShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBShopExchangeMessage.PBResponse(), protoReader);
        /// <summary>
        /// Only Read substitutes a new instance for null; this method hands obj over unchanged.
        /// </summary>
        public static void Write(global::rpc.PBShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
