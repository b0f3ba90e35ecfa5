/*
 * Routes PBGetPVPTopRankMessage.PBRequest to ProtoFields, adding only a null fallback on reads.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetPVPTopRankMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetPVPTopRankMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new PBRequest is created so ProtoFields.Read always has an instance
        /// to fill.
        /// </summary>
        public static global::rpc.PBGetPVPTopRankMessage.PBRequest Read(global::rpc.PBGetPVPTopRankMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetPVPTopRankMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed over with no null check.
        /// </summary>
        public static void Write(global::rpc.PBGetPVPTopRankMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
