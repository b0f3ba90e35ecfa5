/*
 * Pass-through serializer for the invite request body, leaving all field work to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInviteFriendMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBInviteFriendMessagePBRequestSerializer
    {
        /// <summary>
        /// Null input yields a fresh request for ProtoFields.Read to fill; the result it returns is
        /// passed back unchanged.
        /// </summary>
        public static global::rpc.PBInviteFriendMessage.PBRequest Read(global::rpc.PBInviteFriendMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInviteFriendMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBInviteFriendMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
