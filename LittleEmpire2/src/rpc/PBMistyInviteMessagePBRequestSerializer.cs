/*
 * Forwards the invitation request to ProtoFields, creating a target instance when a read starts
 * from null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInviteMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMistyInviteMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest with an empty friend list. Callers should keep
        /// the returned object.
        /// </summary>
        public static global::rpc.PBMistyInviteMessage.PBRequest Read(global::rpc.PBMistyInviteMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInviteMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj unchanged, without a null check.
        /// </summary>
        public static void Write(global::rpc.PBMistyInviteMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
