/*
 * Sends the fight response body through ProtoFields for reading and writing, and on read creates
 * the target when none is supplied.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceFight.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceFightPBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced before the call, so ProtoFields never receives a null target on
        /// this path.
        /// </summary>
        public static global::rpc.PBAllianceInstanceFight.PBResponse Read(global::rpc.PBAllianceInstanceFight.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceFight.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceFight.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
