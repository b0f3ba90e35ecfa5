/*
 * Routes the misty reward response body through ProtoFields and creates one for Read when obj is
 * null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyGetRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyGetRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// A fresh response starts with an empty rewards list before ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBMistyGetRewardMessage.PBResponse Read(global::rpc.PBMistyGetRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyGetRewardMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBMistyGetRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
