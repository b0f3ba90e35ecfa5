/*
 * Pairs a Read and a Write for the activity refresh request, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRefreshActivityMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRefreshActivityMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, so ProtoFields.Read always has an instance to
        /// work on.
        /// </summary>
        public static global::rpc.PBRefreshActivityMessage.PBRequest Read(global::rpc.PBRefreshActivityMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRefreshActivityMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write unchanged, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRefreshActivityMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
