/*
 * Passes PBGetGuideTaskRewardMessage.PBRequest reads and writes to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetGuideTaskRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetGuideTaskRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with taskGid at 0. ProtoFields.Read fills it and its
        /// result is returned.
        /// </summary>
        public static global::rpc.PBGetGuideTaskRewardMessage.PBRequest Read(global::rpc.PBGetGuideTaskRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetGuideTaskRewardMessage.PBRequest(), protoReader);
        /// <summary>
        /// Write makes no replacement for a null obj and simply forwards it.
        /// </summary>
        public static void Write(global::rpc.PBGetGuideTaskRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
