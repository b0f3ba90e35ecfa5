/*
 * Hands the field-less invite response to ProtoFields for both directions, with no logic beyond a
 * null check.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInviteFriendMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBInviteFriendMessagePBResponseSerializer
    {
        /// <summary>
        /// A caller may pass null to have a new response created for the read.
        /// </summary>
        public static global::rpc.PBInviteFriendMessage.PBResponse Read(global::rpc.PBInviteFriendMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInviteFriendMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBInviteFriendMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
