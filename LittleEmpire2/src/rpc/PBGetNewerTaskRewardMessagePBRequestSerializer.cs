/*
 * Passes PBGetNewerTaskRewardMessage.PBRequest to ProtoFields in both directions, supplying a new
 * instance when a read is given none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetNewerTaskRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetNewerTaskRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest whose taskGid starts at 0 until the reader sets it.
        /// </summary>
        public static global::rpc.PBGetNewerTaskRewardMessage.PBRequest Read(global::rpc.PBGetNewerTaskRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetNewerTaskRewardMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write with no null check.
        /// </summary>
        public static void Write(global::rpc.PBGetNewerTaskRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
