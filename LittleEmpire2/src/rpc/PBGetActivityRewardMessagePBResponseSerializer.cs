/*
 * Forwards reading and writing of PBGetActivityRewardMessage.PBResponse to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetActivityRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetActivityRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, a fresh PBResponse is built first, so decoding without a target still
        /// gets an object to fill. The result of ProtoFields.Read is returned.
        /// </summary>
        public static global::rpc.PBGetActivityRewardMessage.PBResponse Read(global::rpc.PBGetActivityRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetActivityRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// Writes pass obj through as given; a null here is not replaced.
        /// </summary>
        public static void Write(global::rpc.PBGetActivityRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
