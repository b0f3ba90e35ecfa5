/*
 * Reads and writes the PBAllianceWarMemberList envelope through ProtoFields with the supplied
 * protobuf-net reader or writer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarMemberList for DataModelSerializer.</summary>
    public static class PBAllianceWarMemberListSerializer
    {
        /// <summary>
        /// When obj is null, a new envelope is built before ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBAllianceWarMemberList Read(global::rpc.PBAllianceWarMemberList obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarMemberList(), protoReader);
        /// <summary>
        /// Forwards obj to ProtoFields.Write as passed.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarMemberList obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
