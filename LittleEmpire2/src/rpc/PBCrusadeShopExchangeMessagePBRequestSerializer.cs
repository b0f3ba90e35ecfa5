/*
 * Moves PBCrusadeShopExchangeMessage.PBRequest, with its gid, through ProtoFields in both
 * directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeShopExchangeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCrusadeShopExchangeMessagePBRequestSerializer
    {
        /// <summary>
        /// If obj is null, a new request with gid 0 is built and handed to ProtoFields.Read
        /// instead.
        /// </summary>
        public static global::rpc.PBCrusadeShopExchangeMessage.PBRequest Read(global::rpc.PBCrusadeShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeShopExchangeMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBCrusadeShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
