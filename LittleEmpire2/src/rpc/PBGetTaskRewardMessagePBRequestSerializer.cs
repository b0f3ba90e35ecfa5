namespace rpc
{
    /// <summary>Reads and writes PBGetTaskRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetTaskRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest before reading, so callers may pass null and
        /// use the returned instance.
        /// </summary>
        public static global::rpc.PBGetTaskRewardMessage.PBRequest Read(global::rpc.PBGetTaskRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetTaskRewardMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, Write does no null substitution; obj goes to ProtoFields.Write exactly as
        /// given.
        /// </summary>
        public static void Write(global::rpc.PBGetTaskRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
