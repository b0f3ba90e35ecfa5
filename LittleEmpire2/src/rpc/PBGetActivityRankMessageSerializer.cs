/*
 * Static adapter for reading and writing whole PBGetActivityRankMessage values through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetActivityRankMessage for DataModelSerializer.</summary>
    public static class PBGetActivityRankMessageSerializer
    {
        /// <summary>
        /// When obj is null a fresh message is created, and ProtoFields.Read's result is what the
        /// caller receives.
        /// </summary>
        public static global::rpc.PBGetActivityRankMessage Read(global::rpc.PBGetActivityRankMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetActivityRankMessage(), protoReader);
        public static void Write(global::rpc.PBGetActivityRankMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
