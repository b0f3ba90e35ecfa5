/*
 * Converts PBAllianceInstanceDropAppDetail.PBResponse to and from protobuf-net streams by
 * delegating each direction to the shared ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceDropAppDetail.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceDropAppDetailPBResponseSerializer
    {
        /// <summary>
        /// Reads into a fresh PBResponse when obj is null; otherwise obj itself goes to
        /// ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBAllianceInstanceDropAppDetail.PBResponse Read(global::rpc.PBAllianceInstanceDropAppDetail.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceDropAppDetail.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceDropAppDetail.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
