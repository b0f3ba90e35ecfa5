/*
 * Hands PBPay3PartyReceiptMessage.PBResponse to ProtoFields for reading and writing; only the read
 * path substitutes for a null obj.
 */
namespace rpc
{
    /// <summary>Reads and writes PBPay3PartyReceiptMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBPay3PartyReceiptMessagePBResponseSerializer
    {
        /// <summary>
        /// With obj null, a fresh PBResponse is built before reading; otherwise the caller's own
        /// instance is what ProtoFields.Read receives.
        /// </summary>
        public static global::rpc.PBPay3PartyReceiptMessage.PBResponse Read(global::rpc.PBPay3PartyReceiptMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBPay3PartyReceiptMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBPay3PartyReceiptMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
