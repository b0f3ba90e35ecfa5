/*
 * Static adapter between the invite envelope and ProtoFields; it has no fields, so calls can come
 * in any order.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInviteFriendMessage for DataModelSerializer.</summary>
    public static class PBInviteFriendMessageSerializer
    {
        /// <summary>
        /// Replaces a null obj with a new envelope before the read.
        /// </summary>
        public static global::rpc.PBInviteFriendMessage Read(global::rpc.PBInviteFriendMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInviteFriendMessage(), protoReader);
        /// <summary>
        /// Forwards obj unchecked.
        /// </summary>
        public static void Write(global::rpc.PBInviteFriendMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
