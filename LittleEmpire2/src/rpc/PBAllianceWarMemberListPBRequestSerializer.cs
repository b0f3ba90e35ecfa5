/*
 * Reads and writes PBAllianceWarMemberList.PBRequest by forwarding it and a protobuf-net reader or
 * writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarMemberList.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceWarMemberListPBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new empty PBRequest, so ProtoFields.Read always receives an
        /// instance.
        /// </summary>
        public static global::rpc.PBAllianceWarMemberList.PBRequest Read(global::rpc.PBAllianceWarMemberList.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarMemberList.PBRequest(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write as given, without null substitution.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarMemberList.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
