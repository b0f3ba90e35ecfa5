/*
 * Static pair that sends the reward wrapper message to ProtoFields, creating a wrapper when a read
 * begins without one.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInstancePassRewardInstanceMessage for DataModelSerializer.</summary>
    public static class PBMistyInstancePassRewardInstanceMessageSerializer
    {
        /// <summary>
        /// With obj null, a new wrapper whose four members are all null is handed to
        /// ProtoFields.Read. Use the return value.
        /// </summary>
        public static global::rpc.PBMistyInstancePassRewardInstanceMessage Read(global::rpc.PBMistyInstancePassRewardInstanceMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInstancePassRewardInstanceMessage(), protoReader);
        /// <summary>
        /// Forwards obj as is, null included.
        /// </summary>
        public static void Write(global::rpc.PBMistyInstancePassRewardInstanceMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
