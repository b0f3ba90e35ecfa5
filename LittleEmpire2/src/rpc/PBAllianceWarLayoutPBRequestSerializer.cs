/*
 * Reads and writes PBAllianceWarLayout.PBRequest by passing it and a protobuf-net reader or writer
 * to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarLayout.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceWarLayoutPBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest with a null layout before ProtoFields.Read
        /// runs.
        /// </summary>
        public static global::rpc.PBAllianceWarLayout.PBRequest Read(global::rpc.PBAllianceWarLayout.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarLayout.PBRequest(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarLayout.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
