/*
 * Moves PBCrusadeShopExchangeMessage.PBResponse, which has no mapped members, through ProtoFields
 * for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeShopExchangeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCrusadeShopExchangeMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new empty response before reading; otherwise the given one
        /// is used.
        /// </summary>
        public static global::rpc.PBCrusadeShopExchangeMessage.PBResponse Read(global::rpc.PBCrusadeShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeShopExchangeMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBCrusadeShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
