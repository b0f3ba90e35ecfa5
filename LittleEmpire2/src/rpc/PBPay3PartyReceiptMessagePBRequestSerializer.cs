/*
 * Routes PBPay3PartyReceiptMessage.PBRequest reads and writes to ProtoFields, adding a null guard
 * on reads only.
 */
namespace rpc
{
    /// <summary>Reads and writes PBPay3PartyReceiptMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBPay3PartyReceiptMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new empty PBRequest, so ProtoFields.Read gets an instance to
        /// fill; a non-null obj is passed through as given.
        /// </summary>
        public static global::rpc.PBPay3PartyReceiptMessage.PBRequest Read(global::rpc.PBPay3PartyReceiptMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBPay3PartyReceiptMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBPay3PartyReceiptMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
