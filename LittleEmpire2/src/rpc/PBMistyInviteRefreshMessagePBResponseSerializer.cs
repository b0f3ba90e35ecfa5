/*
 * Hands the refresh response, with its friend-help list, to ProtoFields, creating an instance when
 * a read starts from null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInviteRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyInviteRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse with an empty invite list. Otherwise the
        /// given one is used.
        /// </summary>
        public static global::rpc.PBMistyInviteRefreshMessage.PBResponse Read(global::rpc.PBMistyInviteRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInviteRefreshMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null check here; a null obj is forwarded as is.
        /// </summary>
        public static void Write(global::rpc.PBMistyInviteRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
