/*
 * Reads and writes PBAllianceWarMemberList.PBResponse by forwarding it and a protobuf-net reader
 * or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarMemberList.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceWarMemberListPBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse with countDownTime 0 and warLayout null.
        /// </summary>
        public static global::rpc.PBAllianceWarMemberList.PBResponse Read(global::rpc.PBAllianceWarMemberList.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarMemberList.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarMemberList.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
