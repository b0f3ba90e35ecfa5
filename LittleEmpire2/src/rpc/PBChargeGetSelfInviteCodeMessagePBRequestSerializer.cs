/*
 * Static read and write helpers for PBChargeGetSelfInviteCodeMessage.PBRequest that defer to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChargeGetSelfInviteCodeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChargeGetSelfInviteCodeMessagePBRequestSerializer
    {
        /// <summary>
        /// Creates a new PBRequest when obj is null, so ProtoFields.Read never gets a null target;
        /// returns what that call returns.
        /// </summary>
        public static global::rpc.PBChargeGetSelfInviteCodeMessage.PBRequest Read(global::rpc.PBChargeGetSelfInviteCodeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChargeGetSelfInviteCodeMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj and the writer unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBChargeGetSelfInviteCodeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
