/*
 * Forwards PBGetDailyTaskRewardMessage.PBRequest reads and writes to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetDailyTaskRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetDailyTaskRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest whose taskGId starts at 0. ProtoFields.Read
        /// then fills it, and its result is returned.
        /// </summary>
        public static global::rpc.PBGetDailyTaskRewardMessage.PBRequest Read(global::rpc.PBGetDailyTaskRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetDailyTaskRewardMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write without a null substitution.
        /// </summary>
        public static void Write(global::rpc.PBGetDailyTaskRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
