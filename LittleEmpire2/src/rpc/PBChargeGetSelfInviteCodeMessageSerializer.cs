/*
 * Static read and write helpers for the PBChargeGetSelfInviteCodeMessage envelope, delegating to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChargeGetSelfInviteCodeMessage for DataModelSerializer.</summary>
    public static class PBChargeGetSelfInviteCodeMessageSerializer
    {
        /// <summary>
        /// Uses a new envelope when obj is null, then returns the result of ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBChargeGetSelfInviteCodeMessage Read(global::rpc.PBChargeGetSelfInviteCodeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChargeGetSelfInviteCodeMessage(), protoReader);
        /// <summary>
        /// Passes the envelope and writer straight through.
        /// </summary>
        public static void Write(global::rpc.PBChargeGetSelfInviteCodeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
