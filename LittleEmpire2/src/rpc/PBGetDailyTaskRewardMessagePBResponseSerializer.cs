/*
 * Passes PBGetDailyTaskRewardMessage.PBResponse to ProtoFields for both reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetDailyTaskRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetDailyTaskRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// A fresh PBResponse is made only when obj is null, so callers may decode without
        /// preparing an instance.
        /// </summary>
        public static global::rpc.PBGetDailyTaskRewardMessage.PBResponse Read(global::rpc.PBGetDailyTaskRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetDailyTaskRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write forwards both arguments exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBGetDailyTaskRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
