/*
 * Reads and writes PBAllianceWarFight.PBRequest by forwarding it and a protobuf-net reader or
 * writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarFight.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceWarFightPBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest, with layout null and opponentId 0, before
        /// ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBAllianceWarFight.PBRequest Read(global::rpc.PBAllianceWarFight.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarFight.PBRequest(), protoReader);
        /// <summary>
        /// obj is forwarded as given, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarFight.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
