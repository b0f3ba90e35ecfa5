/*
 * Pairs a Read and a Write for the outer invite rejection message, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRejectInviteMessage for DataModelSerializer.</summary>
    public static class PBRejectInviteMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new outer message, so the read is never forwarded with null.
        /// </summary>
        public static global::rpc.PBRejectInviteMessage Read(global::rpc.PBRejectInviteMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRejectInviteMessage(), protoReader);
        /// <summary>
        /// Write passes obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBRejectInviteMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
