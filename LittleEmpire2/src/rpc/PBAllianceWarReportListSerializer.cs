/*
 * Serializer for the top-level report list envelope: Read falls back to a new
 * PBAllianceWarReportList when obj is null, and Write delegates straight to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportList for DataModelSerializer.</summary>
    public static class PBAllianceWarReportListSerializer
    {
        public static global::rpc.PBAllianceWarReportList Read(global::rpc.PBAllianceWarReportList obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarReportList(), protoReader);
        public static void Write(global::rpc.PBAllianceWarReportList obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
