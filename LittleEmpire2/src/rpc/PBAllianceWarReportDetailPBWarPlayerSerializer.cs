/*
 * Handles one player row of a war side: Read supplies a new PBWarPlayer, with name starting as an
 * empty string, when obj is null, and Write passes obj as given to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportDetail.PBWarPlayer for DataModelSerializer.</summary>
    public static class PBAllianceWarReportDetailPBWarPlayerSerializer
    {
        public static global::rpc.PBAllianceWarReportDetail.PBWarPlayer Read(global::rpc.PBAllianceWarReportDetail.PBWarPlayer obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportDetail.PBWarPlayer(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportDetail.PBWarPlayer obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
