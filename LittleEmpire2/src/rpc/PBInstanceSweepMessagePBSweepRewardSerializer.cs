/*
 * Routes the sweep reward type through ProtoFields in both directions; nothing is kept between
 * calls.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceSweepMessage.PBSweepReward for DataModelSerializer.</summary>
    public static class PBInstanceSweepMessagePBSweepRewardSerializer
    {
        /// <summary>
        /// An existing obj goes to the reader as is; null gets a new instance first.
        /// </summary>
        public static global::rpc.PBInstanceSweepMessage.PBSweepReward Read(global::rpc.PBInstanceSweepMessage.PBSweepReward obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceSweepMessage.PBSweepReward(), protoReader);
        /// <summary>
        /// obj is not checked here.
        /// </summary>
        public static void Write(global::rpc.PBInstanceSweepMessage.PBSweepReward obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
