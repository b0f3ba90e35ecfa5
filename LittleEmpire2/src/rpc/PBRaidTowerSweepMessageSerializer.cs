/*
 * Typed read and write entry points for the outer tower sweep message, each delegating straight to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerSweepMessage for DataModelSerializer.</summary>
    public static class PBRaidTowerSweepMessageSerializer
    {
        /// <summary>
        /// A null obj yields a newly constructed PBRaidTowerSweepMessage as the target of the read.
        /// </summary>
        public static global::rpc.PBRaidTowerSweepMessage Read(global::rpc.PBRaidTowerSweepMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerSweepMessage(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBRaidTowerSweepMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
