/*
 * Pairs a Read and a Write for the invite rejection response, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRejectInviteMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRejectInviteMessagePBResponseSerializer
    {
        /// <summary>
        /// ?? gives ProtoFields.Read a new PBResponse when obj is null, and the caller's instance
        /// otherwise.
        /// </summary>
        public static global::rpc.PBRejectInviteMessage.PBResponse Read(global::rpc.PBRejectInviteMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRejectInviteMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded as given.
        /// </summary>
        public static void Write(global::rpc.PBRejectInviteMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
