/*
 * Static bridge that routes PBGetActivityRankMessage.PBResponse through ProtoFields for reading
 * and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetActivityRankMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetActivityRankMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj yields a new PBResponse with four empty lists, so ProtoFields.Read never
        /// starts from null lists.
        /// </summary>
        public static global::rpc.PBGetActivityRankMessage.PBResponse Read(global::rpc.PBGetActivityRankMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetActivityRankMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBGetActivityRankMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
