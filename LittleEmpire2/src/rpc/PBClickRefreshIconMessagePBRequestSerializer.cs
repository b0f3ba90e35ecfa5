/*
 * Static reader and writer for PBClickRefreshIconMessage.PBRequest, built on ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBClickRefreshIconMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBClickRefreshIconMessagePBRequestSerializer
    {
        /// <summary>
        /// Replaces a null obj with a new PBRequest whose iconType is 0, then returns the
        /// ProtoFields.Read result.
        /// </summary>
        public static global::rpc.PBClickRefreshIconMessage.PBRequest Read(global::rpc.PBClickRefreshIconMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBClickRefreshIconMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj and writer directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBClickRefreshIconMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
