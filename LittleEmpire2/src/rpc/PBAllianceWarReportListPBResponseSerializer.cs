/*
 * Serializer for the list of war summaries: Read starts from obj or from a new response whose wars
 * list is empty, and Write hands obj and the writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportList.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceWarReportListPBResponseSerializer
    {
        public static global::rpc.PBAllianceWarReportList.PBResponse Read(global::rpc.PBAllianceWarReportList.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportList.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportList.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
