/*
 * Static Read and Write for the shop exchange envelope. Both forward to ProtoFields, and Read
 * creates a new message when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaShopExchangeMessage for DataModelSerializer.</summary>
    public static class PBArenaShopExchangeMessageSerializer
    {
        public static global::rpc.PBArenaShopExchangeMessage Read(global::rpc.PBArenaShopExchangeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaShopExchangeMessage(), protoReader);
        public static void Write(global::rpc.PBArenaShopExchangeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
