/*
 * Reads and writes PBAllianceInstanceDropAppDetail.PBRequest via the shared ProtoFields helper,
 * making a new target on read when the caller has none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceDropAppDetail.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceDropAppDetailPBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest before reading, so the caller always
        /// receives an object.
        /// </summary>
        public static global::rpc.PBAllianceInstanceDropAppDetail.PBRequest Read(global::rpc.PBAllianceInstanceDropAppDetail.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceDropAppDetail.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj as given to ProtoFields.Write; no instance is created here.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceDropAppDetail.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
