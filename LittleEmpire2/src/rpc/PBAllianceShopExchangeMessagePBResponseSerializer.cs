/*
 * Reads and writes PBAllianceShopExchangeMessage.PBResponse by passing it and a protobuf-net
 * reader or writer to ProtoFields, with no field handling here.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceShopExchangeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceShopExchangeMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a fresh PBResponse is built first, so ProtoFields.Read never receives
        /// null.
        /// </summary>
        public static global::rpc.PBAllianceShopExchangeMessage.PBResponse Read(global::rpc.PBAllianceShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceShopExchangeMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed unchanged; no empty instance is created for null.
        /// </summary>
        public static void Write(global::rpc.PBAllianceShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
