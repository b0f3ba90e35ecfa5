/*
 * Thin static bridge for the field-less sell response; ProtoFields does the encoding and decoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBItemSellMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBItemSellMessagePBResponseSerializer
    {
        /// <summary>
        /// Null-coalescing gives ProtoFields.Read a new instance when the caller supplies none.
        /// </summary>
        public static global::rpc.PBItemSellMessage.PBResponse Read(global::rpc.PBItemSellMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBItemSellMessage.PBResponse(), protoReader);
        /// <summary>
        /// No guard on obj.
        /// </summary>
        public static void Write(global::rpc.PBItemSellMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
