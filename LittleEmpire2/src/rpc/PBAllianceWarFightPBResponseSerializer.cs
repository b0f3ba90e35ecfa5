/*
 * Reads and writes PBAllianceWarFight.PBResponse by forwarding it and a protobuf-net reader or
 * writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarFight.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceWarFightPBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse with empty lists, so ProtoFields.Read always
        /// receives an instance.
        /// </summary>
        public static global::rpc.PBAllianceWarFight.PBResponse Read(global::rpc.PBAllianceWarFight.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarFight.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarFight.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
