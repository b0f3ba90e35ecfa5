/*
 * Routes the misty reward request body through ProtoFields, making sure Read has a target.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyGetRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMistyGetRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new request with rewardIndex 0; otherwise the supplied instance is
        /// the target.
        /// </summary>
        public static global::rpc.PBMistyGetRewardMessage.PBRequest Read(global::rpc.PBMistyGetRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyGetRewardMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBMistyGetRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
