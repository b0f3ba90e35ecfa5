/*
 * Binds the nested sweep reward type to the shared ProtoFields read and write helpers so it can be
 * handled like the other message parts.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerSweepMessage.PBTowerSweepReward for DataModelSerializer.</summary>
    public static class PBRaidTowerSweepMessagePBTowerSweepRewardSerializer
    {
        /// <summary>
        /// If obj is null, a new PBTowerSweepReward is created first and the reader's data goes
        /// into that instance.
        /// </summary>
        public static global::rpc.PBRaidTowerSweepMessage.PBTowerSweepReward Read(global::rpc.PBRaidTowerSweepMessage.PBTowerSweepReward obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerSweepMessage.PBTowerSweepReward(), protoReader);
        /// <summary>
        /// Writes obj exactly as passed, with no null replacement.
        /// </summary>
        public static void Write(global::rpc.PBRaidTowerSweepMessage.PBTowerSweepReward obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
