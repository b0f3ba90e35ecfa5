/*
 * Moves the report detail response through ProtoFields. Read fills a non-null obj in place instead
 * of replacing it, so whatever obj already holds, such as existing events, is where the read
 * starts.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportDetail.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceWarReportDetailPBResponseSerializer
    {
        public static global::rpc.PBAllianceWarReportDetail.PBResponse Read(global::rpc.PBAllianceWarReportDetail.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportDetail.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportDetail.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
