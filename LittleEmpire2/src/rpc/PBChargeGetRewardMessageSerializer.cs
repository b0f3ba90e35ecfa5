/*
 * Static reader and writer for the whole PBChargeGetRewardMessage envelope, built on ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChargeGetRewardMessage for DataModelSerializer.</summary>
    public static class PBChargeGetRewardMessageSerializer
    {
        /// <summary>
        /// Null obj yields a new envelope instance before the call; ProtoFields.Read's return value
        /// is returned.
        /// </summary>
        public static global::rpc.PBChargeGetRewardMessage Read(global::rpc.PBChargeGetRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChargeGetRewardMessage(), protoReader);
        /// <summary>
        /// Passes the envelope and writer straight through.
        /// </summary>
        public static void Write(global::rpc.PBChargeGetRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
