/*
 * Gives DataModelSerializer Read and Write for the field-less shop exchange response and forwards
 * both to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaShopExchangeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBArenaShopExchangeMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new, empty response before reading, so ProtoFields.Read
        /// always gets an instance.
        /// </summary>
        public static global::rpc.PBArenaShopExchangeMessage.PBResponse Read(global::rpc.PBArenaShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaShopExchangeMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBArenaShopExchangeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
