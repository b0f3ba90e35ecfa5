/*
 * Reads and writes the PBCreatePaymentOrderMessage envelope through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCreatePaymentOrderMessage for DataModelSerializer.</summary>
    public static class PBCreatePaymentOrderMessageSerializer
    {
        /// <summary>
        /// Uses a new envelope for a null obj and returns what ProtoFields.Read yields.
        /// </summary>
        public static global::rpc.PBCreatePaymentOrderMessage Read(global::rpc.PBCreatePaymentOrderMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCreatePaymentOrderMessage(), protoReader);
        /// <summary>
        /// Delegates writing, with obj passed exactly as received.
        /// </summary>
        public static void Write(global::rpc.PBCreatePaymentOrderMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
