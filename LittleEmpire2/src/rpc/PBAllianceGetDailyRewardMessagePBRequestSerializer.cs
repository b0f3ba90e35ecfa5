/*
 * Static pass-throughs that bind the ProtoFields helpers to the daily-reward request.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetDailyRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceGetDailyRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new request so the reader always has a target; the caller
        /// should keep the returned object.
        /// </summary>
        public static global::rpc.PBAllianceGetDailyRewardMessage.PBRequest Read(global::rpc.PBAllianceGetDailyRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetDailyRewardMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write unchanged, with no null substitution on this path.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetDailyRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
