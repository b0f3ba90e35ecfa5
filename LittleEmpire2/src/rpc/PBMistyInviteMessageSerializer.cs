/*
 * Sends the invitation wrapper through ProtoFields in both directions, with a new wrapper
 * substituted on null reads.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInviteMessage for DataModelSerializer.</summary>
    public static class PBMistyInviteMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new wrapper with all four members null. Use the returned value.
        /// </summary>
        public static global::rpc.PBMistyInviteMessage Read(global::rpc.PBMistyInviteMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInviteMessage(), protoReader);
        /// <summary>
        /// Forwards obj without inspection.
        /// </summary>
        public static void Write(global::rpc.PBMistyInviteMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
