/*
 * Connects the PBGetDailyTaskRewardMessage envelope to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetDailyTaskRewardMessage for DataModelSerializer.</summary>
    public static class PBGetDailyTaskRewardMessageSerializer
    {
        /// <summary>
        /// If no envelope is supplied, a new one is created for ProtoFields.Read to fill, and that
        /// result is returned.
        /// </summary>
        public static global::rpc.PBGetDailyTaskRewardMessage Read(global::rpc.PBGetDailyTaskRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetDailyTaskRewardMessage(), protoReader);
        /// <summary>
        /// The envelope is passed to ProtoFields.Write as it is.
        /// </summary>
        public static void Write(global::rpc.PBGetDailyTaskRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
