/*
 * Adapter pairing the sell envelope with ProtoFields; stateless, with all field handling
 * delegated.
 */
namespace rpc
{
    /// <summary>Reads and writes PBItemSellMessage for DataModelSerializer.</summary>
    public static class PBItemSellMessageSerializer
    {
        /// <summary>
        /// Creates the envelope on a null input, then returns whatever ProtoFields.Read produces.
        /// </summary>
        public static global::rpc.PBItemSellMessage Read(global::rpc.PBItemSellMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBItemSellMessage(), protoReader);
        public static void Write(global::rpc.PBItemSellMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
