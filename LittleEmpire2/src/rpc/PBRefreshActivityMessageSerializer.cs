/*
 * Pairs a Read and a Write for the outer activity refresh message, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRefreshActivityMessage for DataModelSerializer.</summary>
    public static class PBRefreshActivityMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new outer message before the read is forwarded.
        /// </summary>
        public static global::rpc.PBRefreshActivityMessage Read(global::rpc.PBRefreshActivityMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRefreshActivityMessage(), protoReader);
        /// <summary>
        /// obj is passed on with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRefreshActivityMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
