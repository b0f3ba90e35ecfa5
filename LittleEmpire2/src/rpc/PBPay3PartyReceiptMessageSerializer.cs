/*
 * Reads and writes the whole PBPay3PartyReceiptMessage envelope through ProtoFields, with a null
 * guard before reading.
 */
namespace rpc
{
    /// <summary>Reads and writes PBPay3PartyReceiptMessage for DataModelSerializer.</summary>
    public static class PBPay3PartyReceiptMessageSerializer
    {
        /// <summary>
        /// ProtoFields.Read receives obj when it is set, or a new empty PBPay3PartyReceiptMessage
        /// when obj is null.
        /// </summary>
        public static global::rpc.PBPay3PartyReceiptMessage Read(global::rpc.PBPay3PartyReceiptMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBPay3PartyReceiptMessage(), protoReader);
        public static void Write(global::rpc.PBPay3PartyReceiptMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
