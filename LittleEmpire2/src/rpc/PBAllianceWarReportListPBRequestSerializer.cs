/*
 * Serializer for the report list request, which declares no fields: Read still creates an instance
 * when obj is null, so ProtoFields.Read is never handed null, and Write forwards obj.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportList.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceWarReportListPBRequestSerializer
    {
        public static global::rpc.PBAllianceWarReportList.PBRequest Read(global::rpc.PBAllianceWarReportList.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportList.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportList.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
