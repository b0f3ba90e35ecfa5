/*
 * Reads and writes one war event through ProtoFields; a null obj gives a new PBWarEvent whose
 * three name strings start empty and whose numeric fields start at 0.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportDetail.PBWarEvent for DataModelSerializer.</summary>
    public static class PBAllianceWarReportDetailPBWarEventSerializer
    {
        public static global::rpc.PBAllianceWarReportDetail.PBWarEvent Read(global::rpc.PBAllianceWarReportDetail.PBWarEvent obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportDetail.PBWarEvent(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportDetail.PBWarEvent obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
