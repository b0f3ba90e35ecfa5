/*
 * Static pass-throughs that bind the ProtoFields helpers to the daily-reward response and its
 * reward list.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetDailyRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceGetDailyRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new response, whose reward list starts empty, before
        /// ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBAllianceGetDailyRewardMessage.PBResponse Read(global::rpc.PBAllianceGetDailyRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetDailyRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj, including its reward list, is forwarded to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetDailyRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
