/*
 * Static pass-through for the empty buy response, holding no state between calls.
 */
namespace rpc
{
    /// <summary>Reads and writes PBItemBuyMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBItemBuyMessagePBResponseSerializer
    {
        /// <summary>
        /// Reuses a passed object and otherwise creates one, so the read always has a target.
        /// </summary>
        public static global::rpc.PBItemBuyMessage.PBResponse Read(global::rpc.PBItemBuyMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBItemBuyMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBItemBuyMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
