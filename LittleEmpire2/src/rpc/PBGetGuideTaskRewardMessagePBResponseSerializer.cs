/*
 * Forwards PBGetGuideTaskRewardMessage.PBResponse to ProtoFields for both decoding and encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetGuideTaskRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetGuideTaskRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// Callers may pass null for obj to decode into a brand-new PBResponse, or pass an existing
        /// one to have it filled.
        /// </summary>
        public static global::rpc.PBGetGuideTaskRewardMessage.PBResponse Read(global::rpc.PBGetGuideTaskRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetGuideTaskRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// Both arguments are passed on to ProtoFields.Write unaltered.
        /// </summary>
        public static void Write(global::rpc.PBGetGuideTaskRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
