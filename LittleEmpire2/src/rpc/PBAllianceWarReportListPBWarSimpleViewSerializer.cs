/*
 * Handles a single war summary row: a null obj becomes a new PBWarSimpleView, with an empty
 * opponentName and zeroed numbers, before ProtoFields.Read runs, and Write passes obj through.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportList.PBWarSimpleView for DataModelSerializer.</summary>
    public static class PBAllianceWarReportListPBWarSimpleViewSerializer
    {
        public static global::rpc.PBAllianceWarReportList.PBWarSimpleView Read(global::rpc.PBAllianceWarReportList.PBWarSimpleView obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportList.PBWarSimpleView(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportList.PBWarSimpleView obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
