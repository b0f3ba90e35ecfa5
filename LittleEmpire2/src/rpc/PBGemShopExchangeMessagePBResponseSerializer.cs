/*
 * Static bridge that routes PBGemShopExchangeMessage.PBResponse through ProtoFields for reading
 * and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemShopExchangeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGemShopExchangeMessagePBResponseSerializer
    {
        /// <summary>
        /// The null-coalesce guarantees ProtoFields.Read gets an instance, and a fresh one when the
        /// caller passes null.
        /// </summary>
        public static global::rpc.PBGemShopExchangeMessage.PBResponse Read(global::rpc.PBGemShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemShopExchangeMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBGemShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
