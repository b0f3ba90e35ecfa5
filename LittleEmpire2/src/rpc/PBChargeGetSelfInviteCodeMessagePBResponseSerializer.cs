/*
 * Static read and write helpers for PBChargeGetSelfInviteCodeMessage.PBResponse that defer to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChargeGetSelfInviteCodeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChargeGetSelfInviteCodeMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBResponse, whose inviteCode therefore starts as "";
        /// the ProtoFields.Read result is returned.
        /// </summary>
        public static global::rpc.PBChargeGetSelfInviteCodeMessage.PBResponse Read(global::rpc.PBChargeGetSelfInviteCodeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChargeGetSelfInviteCodeMessage.PBResponse(), protoReader);
        /// <summary>
        /// Hands obj and writer directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBChargeGetSelfInviteCodeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
