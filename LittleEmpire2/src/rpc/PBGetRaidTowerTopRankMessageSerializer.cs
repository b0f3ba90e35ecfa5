/*
 * Forwards the whole PBGetRaidTowerTopRankMessage envelope to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetRaidTowerTopRankMessage for DataModelSerializer.</summary>
    public static class PBGetRaidTowerTopRankMessageSerializer
    {
        /// <summary>
        /// Without an obj, a new envelope with all four slots null becomes the read target.
        /// </summary>
        public static global::rpc.PBGetRaidTowerTopRankMessage Read(global::rpc.PBGetRaidTowerTopRankMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetRaidTowerTopRankMessage(), protoReader);
        /// <summary>
        /// obj passes through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBGetRaidTowerTopRankMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
