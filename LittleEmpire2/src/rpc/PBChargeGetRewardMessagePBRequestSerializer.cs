/*
 * Static reader and writer for PBChargeGetRewardMessage.PBRequest, delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChargeGetRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChargeGetRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest so ProtoFields.Read always has a target; the
        /// value that call returns is passed back.
        /// </summary>
        public static global::rpc.PBChargeGetRewardMessage.PBRequest Read(global::rpc.PBChargeGetRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChargeGetRewardMessage.PBRequest(), protoReader);
        /// <summary>
        /// Sends obj and the writer on to ProtoFields.Write without checks.
        /// </summary>
        public static void Write(global::rpc.PBChargeGetRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
