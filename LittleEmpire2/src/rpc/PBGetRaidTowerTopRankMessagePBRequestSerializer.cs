/*
 * Sends PBGetRaidTowerTopRankMessage.PBRequest to ProtoFields in both directions, with a null
 * fallback on reads.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetRaidTowerTopRankMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetRaidTowerTopRankMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest so ProtoFields.Read always receives a
        /// target.
        /// </summary>
        public static global::rpc.PBGetRaidTowerTopRankMessage.PBRequest Read(global::rpc.PBGetRaidTowerTopRankMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetRaidTowerTopRankMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is forwarded without a null check of its own.
        /// </summary>
        public static void Write(global::rpc.PBGetRaidTowerTopRankMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
