/*
 * Routes PBMonthCardRewardMessage.PBRequest through the shared ProtoFields read and write
 * routines, and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMonthCardRewardMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMonthCardRewardMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest before the call, and the result of
        /// ProtoFields.Read is returned.
        /// </summary>
        public static global::rpc.PBMonthCardRewardMessage.PBRequest Read(global::rpc.PBMonthCardRewardMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMonthCardRewardMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes both arguments on as given.
        /// </summary>
        public static void Write(global::rpc.PBMonthCardRewardMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
