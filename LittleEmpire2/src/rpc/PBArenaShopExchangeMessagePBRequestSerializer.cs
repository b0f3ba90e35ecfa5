/*
 * Gives DataModelSerializer Read and Write for PBArenaShopExchangeMessage.PBRequest and forwards
 * both to ProtoFields without extra handling.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaShopExchangeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBArenaShopExchangeMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new request with gid at 0 is passed on to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBArenaShopExchangeMessage.PBRequest Read(global::rpc.PBArenaShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaShopExchangeMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBArenaShopExchangeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
