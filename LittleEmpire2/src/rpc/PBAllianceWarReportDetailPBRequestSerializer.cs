/*
 * Serializer for the report detail request, whose only field is warId: Read fills obj, or a new
 * instance when obj is null, and Write hands obj to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportDetail.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceWarReportDetailPBRequestSerializer
    {
        public static global::rpc.PBAllianceWarReportDetail.PBRequest Read(global::rpc.PBAllianceWarReportDetail.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportDetail.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportDetail.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
