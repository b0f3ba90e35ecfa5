/*
 * Routes reads and writes of the reward response through ProtoFields, adding only null replacement
 * before a read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInstancePassRewardInstanceMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyInstancePassRewardInstanceMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, a new PBResponse with an empty rewards list is supplied. A non-null
        /// obj is passed along as is.
        /// </summary>
        public static global::rpc.PBMistyInstancePassRewardInstanceMessage.PBResponse Read(global::rpc.PBMistyInstancePassRewardInstanceMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInstancePassRewardInstanceMessage.PBResponse(), protoReader);
        /// <summary>
        /// A null obj is not intercepted here and goes directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBMistyInstancePassRewardInstanceMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
