/*
 * Both directions hand the field work to ProtoFields; the only local logic is on the read side,
 * where a missing target object is created first.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceDropDist for DataModelSerializer.</summary>
    public static class PBAllianceInstanceDropDistSerializer
    {
        /// <summary>
        /// Passing null yields a new PBAllianceInstanceDropDist filled from the reader, while
        /// passing an existing instance hands that same object to ProtoFields.
        /// </summary>
        public static global::rpc.PBAllianceInstanceDropDist Read(global::rpc.PBAllianceInstanceDropDist obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceDropDist(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceDropDist obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
