/*
 * Pairs a Read and a Write for the activity refresh response, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRefreshActivityMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRefreshActivityMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, the new PBResponse handed to ProtoFields.Read already has an empty
        /// ruleParticipantCount list.
        /// </summary>
        public static global::rpc.PBRefreshActivityMessage.PBResponse Read(global::rpc.PBRefreshActivityMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRefreshActivityMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write forwards obj as given, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBRefreshActivityMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
