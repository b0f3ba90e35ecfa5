/*
 * Unlike the message serializers, this one moves the enum as a bare Int32 and does not go through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarReportDetail.PBWarEventType for DataModelSerializer.</summary>
    public static class PBAllianceWarReportDetailPBWarEventTypeSerializer
    {
        /// <summary>
        /// Ignores the obj argument; the result is whatever integer the reader yields, cast without
        /// any range check.
        /// </summary>
        public static global::rpc.PBAllianceWarReportDetail.PBWarEventType Read(global::rpc.PBAllianceWarReportDetail.PBWarEventType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBAllianceWarReportDetail.PBWarEventType)protoReader.ReadInt32();
        /// <summary>
        /// Casts to int so the wire carries the underlying number; for example, an enum value of 3
        /// is written as Int32 3.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarReportDetail.PBWarEventType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
