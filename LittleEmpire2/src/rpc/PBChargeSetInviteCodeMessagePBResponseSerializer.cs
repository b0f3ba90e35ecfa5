/*
 * Static reader and writer for PBChargeSetInviteCodeMessage.PBResponse, backed by ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChargeSetInviteCodeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChargeSetInviteCodeMessagePBResponseSerializer
    {
        /// <summary>
        /// Builds a fresh PBResponse when obj is null so ProtoFields.Read always gets an instance;
        /// returns that call's result to the caller.
        /// </summary>
        public static global::rpc.PBChargeSetInviteCodeMessage.PBResponse Read(global::rpc.PBChargeSetInviteCodeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChargeSetInviteCodeMessage.PBResponse(), protoReader);
        /// <summary>
        /// Sends obj and the writer directly on.
        /// </summary>
        public static void Write(global::rpc.PBChargeSetInviteCodeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
