/*
 * Reads and writes the PBAllianceWarLayout envelope through ProtoFields using the given
 * protobuf-net reader or writer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarLayout for DataModelSerializer.</summary>
    public static class PBAllianceWarLayoutSerializer
    {
        /// <summary>
        /// When obj is null, a new envelope is built first.
        /// </summary>
        public static global::rpc.PBAllianceWarLayout Read(global::rpc.PBAllianceWarLayout obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarLayout(), protoReader);
        /// <summary>
        /// Forwards obj to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarLayout obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
