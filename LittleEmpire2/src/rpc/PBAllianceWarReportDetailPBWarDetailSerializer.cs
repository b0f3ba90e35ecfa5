/*
 * Serializer for one side's summary: Read builds a PBWarDetail when obj is null, so its players
 * list and name start empty, and Write forwards obj and the writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportDetail.PBWarDetail for DataModelSerializer.</summary>
    public static class PBAllianceWarReportDetailPBWarDetailSerializer
    {
        public static global::rpc.PBAllianceWarReportDetail.PBWarDetail Read(global::rpc.PBAllianceWarReportDetail.PBWarDetail obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportDetail.PBWarDetail(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportDetail.PBWarDetail obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
