/*
 * Static adapter for reading and writing whole PBGemShopExchangeMessage values through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemShopExchangeMessage for DataModelSerializer.</summary>
    public static class PBGemShopExchangeMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new message before reading, and the value from
        /// ProtoFields.Read is returned.
        /// </summary>
        public static global::rpc.PBGemShopExchangeMessage Read(global::rpc.PBGemShopExchangeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemShopExchangeMessage(), protoReader);
        public static void Write(global::rpc.PBGemShopExchangeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
