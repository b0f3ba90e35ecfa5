/*
 * Reads and writes the full shop-exchange envelope by delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeShopExchangeMessage for DataModelSerializer.</summary>
    public static class PBCrusadeShopExchangeMessageSerializer
    {
        /// <summary>
        /// The ?? operator uses the caller's envelope when there is one, or else a new one with
        /// null parts.
        /// </summary>
        public static global::rpc.PBCrusadeShopExchangeMessage Read(global::rpc.PBCrusadeShopExchangeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeShopExchangeMessage(), protoReader);
        /// <summary>
        /// Passes obj straight on.
        /// </summary>
        public static void Write(global::rpc.PBCrusadeShopExchangeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
