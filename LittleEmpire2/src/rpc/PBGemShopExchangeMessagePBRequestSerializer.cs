/*
 * Static adapter that sends PBGemShopExchangeMessage.PBRequest reads and writes to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemShopExchangeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGemShopExchangeMessagePBRequestSerializer
    {
        /// <summary>
        /// Passing null obj reads into a new PBRequest, and a non-null obj is the instance handed
        /// to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBGemShopExchangeMessage.PBRequest Read(global::rpc.PBGemShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemShopExchangeMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBGemShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
