/*
 * Forwards the refresh wrapper to ProtoFields, substituting a new wrapper when a read begins with
 * null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInviteRefreshMessage for DataModelSerializer.</summary>
    public static class PBMistyInviteRefreshMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new wrapper with all four members null. Take the return value.
        /// </summary>
        public static global::rpc.PBMistyInviteRefreshMessage Read(global::rpc.PBMistyInviteRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInviteRefreshMessage(), protoReader);
        /// <summary>
        /// Forwards obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMistyInviteRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
