/*
 * Reads and writes PBCreatePaymentOrderMessage.PBRequest, with channel and gid, via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCreatePaymentOrderMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCreatePaymentOrderMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with empty channel and zero gid, and
        /// ProtoFields.Read's result is returned.
        /// </summary>
        public static global::rpc.PBCreatePaymentOrderMessage.PBRequest Read(global::rpc.PBCreatePaymentOrderMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCreatePaymentOrderMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBCreatePaymentOrderMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
