/*
 * Passes the outer fight envelope through ProtoFields in both directions, substituting a new
 * envelope on read when the caller supplies none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceFight for DataModelSerializer.</summary>
    public static class PBAllianceInstanceFightSerializer
    {
        public static global::rpc.PBAllianceInstanceFight Read(global::rpc.PBAllianceInstanceFight obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceFight(), protoReader);
        /// <summary>
        /// Unlike Read, no substitution happens here: obj reaches ProtoFields exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceFight obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
