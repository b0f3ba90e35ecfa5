/*
 * Routes PBMonthCardRewardMessage.PBResponse through the shared ProtoFields read and write
 * routines, and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMonthCardRewardMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMonthCardRewardMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is created first, and the value ProtoFields.Read
        /// returns comes back.
        /// </summary>
        public static global::rpc.PBMonthCardRewardMessage.PBResponse Read(global::rpc.PBMonthCardRewardMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMonthCardRewardMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and protoWriter unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMonthCardRewardMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
