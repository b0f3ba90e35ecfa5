namespace rpc
{
    /// <summary>Reads and writes PBGetTaskRewardMessage for DataModelSerializer.</summary>
    public static class PBGetTaskRewardMessageSerializer
    {
        /// <summary>
        /// When obj is null a fresh PBGetTaskRewardMessage is created to read into; otherwise the
        /// existing instance is passed in.
        /// </summary>
        public static global::rpc.PBGetTaskRewardMessage Read(global::rpc.PBGetTaskRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetTaskRewardMessage(), protoReader);
        /// <summary>
        /// obj is passed through untouched; there is no null fallback on the write side.
        /// </summary>
        public static void Write(global::rpc.PBGetTaskRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
