/*
 * Sends the sell request through ProtoFields in both directions and keeps no state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBItemSellMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBItemSellMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a fresh request is created first so the read has somewhere to put
        /// fields.
        /// </summary>
        public static global::rpc.PBItemSellMessage.PBRequest Read(global::rpc.PBItemSellMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBItemSellMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBItemSellMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
