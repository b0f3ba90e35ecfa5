/*
 * Forwards reads and writes of PBCrusadeRewardMessage.PBResponse to ProtoFields; its only mapped
 * member is the reward list.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCrusadeRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new response whose reward list starts empty.
        /// </summary>
        public static global::rpc.PBCrusadeRewardMessage.PBResponse Read(global::rpc.PBCrusadeRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeRewardMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBCrusadeRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
