/*
 * Reads and writes PBAllianceInstanceDropDist.PBRequest by delegating to the shared ProtoFields
 * helper, creating a target on read when none is given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceDropDist.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceDropDistPBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest before reading, so callers may pass null.
        /// </summary>
        public static global::rpc.PBAllianceInstanceDropDist.PBRequest Read(global::rpc.PBAllianceInstanceDropDist.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceDropDist.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj unchanged to ProtoFields.Write; nothing is created here.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceDropDist.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
