/*
 * Pairs a Read and a Write for PBClickRefreshIconMessage, and both hand the protobuf work to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBClickRefreshIconMessage for DataModelSerializer.</summary>
    public static class PBClickRefreshIconMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new instance, so callers need not create one first; whatever
        /// ProtoFields.Read returns is passed back.
        /// </summary>
        public static global::rpc.PBClickRefreshIconMessage Read(global::rpc.PBClickRefreshIconMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBClickRefreshIconMessage(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged, null included.
        /// </summary>
        public static void Write(global::rpc.PBClickRefreshIconMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
