/*
 * Routes the reward-selection request through ProtoFields. On the read path it first makes sure a
 * target object exists.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInstancePassRewardInstanceMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMistyInstancePassRewardInstanceMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest, so ProtoFields.Read is not handed null by this
        /// method. Take the returned instance as the result.
        /// </summary>
        public static global::rpc.PBMistyInstancePassRewardInstanceMessage.PBRequest Read(global::rpc.PBMistyInstancePassRewardInstanceMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInstancePassRewardInstanceMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes obj through without inspection, null included.
        /// </summary>
        public static void Write(global::rpc.PBMistyInstancePassRewardInstanceMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
