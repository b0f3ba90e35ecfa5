/*
 * Hands the empty refresh request to ProtoFields for reading and writing, with a fresh instance
 * used on null reads.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInviteRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMistyInviteRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest before ProtoFields.Read runs. Callers should keep the
        /// returned object.
        /// </summary>
        public static global::rpc.PBMistyInviteRefreshMessage.PBRequest Read(global::rpc.PBMistyInviteRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInviteRefreshMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write unchanged, including null.
        /// </summary>
        public static void Write(global::rpc.PBMistyInviteRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
