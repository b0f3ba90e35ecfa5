/*
 * Static reader and writer for PBChargeSetInviteCodeMessage.PBRequest, backed by ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChargeSetInviteCodeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChargeSetInviteCodeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest whose inviteCode is "", and the value
        /// ProtoFields.Read returns is handed back.
        /// </summary>
        public static global::rpc.PBChargeSetInviteCodeMessage.PBRequest Read(global::rpc.PBChargeSetInviteCodeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChargeSetInviteCodeMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj and writer to ProtoFields.Write as they are.
        /// </summary>
        public static void Write(global::rpc.PBChargeSetInviteCodeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
