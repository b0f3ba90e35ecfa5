/*
 * Serializer for the outermost report detail envelope: Read reuses obj or builds a new one whose
 * four nested blocks start null, and Write forwards to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportDetail for DataModelSerializer.</summary>
    public static class PBAllianceWarReportDetailSerializer
    {
        public static global::rpc.PBAllianceWarReportDetail Read(global::rpc.PBAllianceWarReportDetail obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportDetail(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportDetail obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
