/*
 * Pairs a Read and a Write for the invite rejection request, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRejectInviteMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRejectInviteMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest whose inviter list is empty before ProtoFields.Read
        /// runs.
        /// </summary>
        public static global::rpc.PBRejectInviteMessage.PBRequest Read(global::rpc.PBRejectInviteMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRejectInviteMessage.PBRequest(), protoReader);
        /// <summary>
        /// Write hands obj over with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRejectInviteMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
