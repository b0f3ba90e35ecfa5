/*
 * Reads and writes PBCreatePaymentOrderMessage.PBResponse, which carries orderId, via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCreatePaymentOrderMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCreatePaymentOrderMessagePBResponseSerializer
    {
        /// <summary>
        /// Reads into a new PBResponse, whose orderId starts empty, when obj is null, then returns
        /// ProtoFields.Read's result.
        /// </summary>
        public static global::rpc.PBCreatePaymentOrderMessage.PBResponse Read(global::rpc.PBCreatePaymentOrderMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCreatePaymentOrderMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj, null or not, passes straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBCreatePaymentOrderMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
