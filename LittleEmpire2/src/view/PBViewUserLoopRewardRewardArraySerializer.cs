/*
 * Serializer for the nested RewardArray type. Read hands obj, or a new RewardArray when obj is
 * null, to ProtoFields and returns the result; Write forwards obj unchanged.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserLoopReward.RewardArray for DataModelSerializer.</summary>
    public static class PBViewUserLoopRewardRewardArraySerializer
    {
        public static global::view.PBViewUserLoopReward.RewardArray Read(global::view.PBViewUserLoopReward.RewardArray obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserLoopReward.RewardArray(), protoReader);
        public static void Write(global::view.PBViewUserLoopReward.RewardArray obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
