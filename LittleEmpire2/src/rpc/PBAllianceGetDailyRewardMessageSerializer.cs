/*
 * Static pass-throughs that bind the ProtoFields helpers to the daily-reward envelope.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetDailyRewardMessage for DataModelSerializer.</summary>
    public static class PBAllianceGetDailyRewardMessageSerializer
    {
        /// <summary>
        /// Creates an envelope when obj is null and returns the result of ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBAllianceGetDailyRewardMessage Read(global::rpc.PBAllianceGetDailyRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetDailyRewardMessage(), protoReader);
        /// <summary>
        /// The envelope is passed unchanged, null members and all.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetDailyRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
