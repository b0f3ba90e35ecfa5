/*
 * Wraps ProtoFields so the outer PBGetActivityRewardMessage can be read into an existing or new
 * instance and written out.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetActivityRewardMessage for DataModelSerializer.</summary>
    public static class PBGetActivityRewardMessageSerializer
    {
        /// <summary>
        /// Passing null for obj makes this call build a new message for ProtoFields.Read to fill.
        /// </summary>
        public static global::rpc.PBGetActivityRewardMessage Read(global::rpc.PBGetActivityRewardMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetActivityRewardMessage(), protoReader);
        /// <summary>
        /// There is no substitution on write: obj goes to ProtoFields.Write as it is.
        /// </summary>
        public static void Write(global::rpc.PBGetActivityRewardMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
