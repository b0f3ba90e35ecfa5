/*
 * Delegates the buy request's encoding and decoding to ProtoFields; the only added logic is on the
 * read side.
 */
namespace rpc
{
    /// <summary>Reads and writes PBItemBuyMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBItemBuyMessagePBRequestSerializer
    {
        /// <summary>
        /// The null-coalescing step supplies a target when the caller has none.
        /// </summary>
        public static global::rpc.PBItemBuyMessage.PBRequest Read(global::rpc.PBItemBuyMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBItemBuyMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBItemBuyMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
