/*
 * Reads and writes PBAllianceWarMap.PBRequest by handing it and a protobuf-net reader or writer to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarMap.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceWarMapPBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with warId 0 before ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBAllianceWarMap.PBRequest Read(global::rpc.PBAllianceWarMap.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarMap.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on as given, null included.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarMap.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
