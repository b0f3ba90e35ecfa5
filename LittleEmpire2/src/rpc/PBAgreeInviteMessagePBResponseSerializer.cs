/*
 * Static pair that routes PBAgreeInviteMessage.PBResponse objects through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAgreeInviteMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAgreeInviteMessagePBResponseSerializer
    {
        /// <summary>
        /// Given null, a new PBResponse is created first, so ProtoFields.Read always receives an
        /// instance; its result is returned.
        /// </summary>
        public static global::rpc.PBAgreeInviteMessage.PBResponse Read(global::rpc.PBAgreeInviteMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAgreeInviteMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAgreeInviteMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
