/*
 * Converts PBAllianceInstanceDropDist.PBResponse to and from protobuf-net streams through the
 * shared ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceDropDist.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceDropDistPBResponseSerializer
    {
        /// <summary>
        /// Reads into a fresh PBResponse when obj is null, otherwise into obj as passed.
        /// </summary>
        public static global::rpc.PBAllianceInstanceDropDist.PBResponse Read(global::rpc.PBAllianceInstanceDropDist.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceDropDist.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj as given to ProtoFields.Write; no instance is created on write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceDropDist.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
