namespace rpc
{
    /// <summary>Reads and writes PBGetTaskRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetTaskRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// Passing null is allowed: a new PBResponse is created first, so callers should use the
        /// returned object, not their argument.
        /// </summary>
        public static global::rpc.PBGetTaskRewardMessage.PBResponse Read(global::rpc.PBGetTaskRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetTaskRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged, with no null substitution as in Read.
        /// </summary>
        public static void Write(global::rpc.PBGetTaskRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
