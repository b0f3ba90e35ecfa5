/*
 * Connects the PBMonthCardRewardMessage wrapper to ProtoFields without holding any state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMonthCardRewardMessage for DataModelSerializer.</summary>
    public static class PBMonthCardRewardMessageSerializer
    {
        /// <summary>
        /// Callers may pass null, in which case a new PBMonthCardRewardMessage is given to
        /// ProtoFields.Read and its result returned.
        /// </summary>
        public static global::rpc.PBMonthCardRewardMessage Read(global::rpc.PBMonthCardRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMonthCardRewardMessage(), protoReader);
        /// <summary>
        /// Passes both arguments on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMonthCardRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
