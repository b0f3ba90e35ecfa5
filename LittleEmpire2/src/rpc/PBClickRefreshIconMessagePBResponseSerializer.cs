/*
 * Static reader and writer for PBClickRefreshIconMessage.PBResponse, built on ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBClickRefreshIconMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBClickRefreshIconMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is created so ProtoFields.Read always gets an
        /// instance; the value that call returns is handed back.
        /// </summary>
        public static global::rpc.PBClickRefreshIconMessage.PBResponse Read(global::rpc.PBClickRefreshIconMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBClickRefreshIconMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj and the writer straight through.
        /// </summary>
        public static void Write(global::rpc.PBClickRefreshIconMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
