/*
 * Passes PBGetActivityRewardMessage.PBRequest reads and writes straight to ProtoFields. The only
 * added logic is a null guard on the read side.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetActivityRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetActivityRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest, so ProtoFields.Read always receives a target.
        /// Whatever ProtoFields.Read returns is passed back.
        /// </summary>
        public static global::rpc.PBGetActivityRewardMessage.PBRequest Read(global::rpc.PBGetActivityRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetActivityRewardMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write unchanged, without the null guard that Read has.
        /// </summary>
        public static void Write(global::rpc.PBGetActivityRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
