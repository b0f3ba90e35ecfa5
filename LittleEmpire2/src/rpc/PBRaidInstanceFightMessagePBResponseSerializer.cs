/*
 * Routes PBRaidInstanceFightMessage.PBResponse through ProtoFields, creating the target on read
 * when none is given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidInstanceFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRaidInstanceFightMessagePBResponseSerializer
    {
        /// <summary>
        /// A new PBResponse starts with empty monsterRewardRecord and reward lists and a null
        /// nextPlayback, so those are its values when ProtoFields.Read receives it.
        /// </summary>
        public static global::rpc.PBRaidInstanceFightMessage.PBResponse Read(global::rpc.PBRaidInstanceFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidInstanceFightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBRaidInstanceFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
