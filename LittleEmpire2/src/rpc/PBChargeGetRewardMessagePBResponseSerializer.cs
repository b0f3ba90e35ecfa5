/*
 * Static reader and writer for PBChargeGetRewardMessage.PBResponse, delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChargeGetRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChargeGetRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// If obj is null a fresh PBResponse is created first; either way the ProtoFields.Read
        /// result is what the caller gets.
        /// </summary>
        public static global::rpc.PBChargeGetRewardMessage.PBResponse Read(global::rpc.PBChargeGetRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChargeGetRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and writer directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBChargeGetRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
