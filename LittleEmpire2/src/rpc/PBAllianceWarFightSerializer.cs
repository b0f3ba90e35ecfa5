/*
 * Reads and writes the PBAllianceWarFight envelope through ProtoFields with the supplied
 * protobuf-net reader or writer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarFight for DataModelSerializer.</summary>
    public static class PBAllianceWarFightSerializer
    {
        /// <summary>
        /// When obj is null a new envelope is created first.
        /// </summary>
        public static global::rpc.PBAllianceWarFight Read(global::rpc.PBAllianceWarFight obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarFight(), protoReader);
        /// <summary>
        /// Forwards obj to ProtoFields.Write as passed.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarFight obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
