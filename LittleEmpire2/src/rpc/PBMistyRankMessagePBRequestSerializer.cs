/*
 * Forwards the empty ranking request to ProtoFields, creating an instance for reads when none is
 * given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyRankMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMistyRankMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest before ProtoFields.Read. Keep the returned object.
        /// </summary>
        public static global::rpc.PBMistyRankMessage.PBRequest Read(global::rpc.PBMistyRankMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyRankMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj unchanged, null included.
        /// </summary>
        public static void Write(global::rpc.PBMistyRankMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
