/*
 * Forwards reads and writes of the RewardArr group type to ProtoFields, so DataModelSerializer can
 * handle nested reward groups through one static pair.
 */
namespace rpc
{
    /// <summary>Reads and writes PBArenaGrabFightMessage.RewardArr for DataModelSerializer.</summary>
    public static class PBArenaGrabFightMessageRewardArrSerializer
    {
        /// <summary>
        /// A null obj becomes a new RewardArr with an empty rewards list before ProtoFields.Read
        /// receives it.
        /// </summary>
        public static global::rpc.PBArenaGrabFightMessage.RewardArr Read(global::rpc.PBArenaGrabFightMessage.RewardArr obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBArenaGrabFightMessage.RewardArr(), protoReader);
        public static void Write(global::rpc.PBArenaGrabFightMessage.RewardArr obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
