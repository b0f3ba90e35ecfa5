/*
 * Routes the fight request body through ProtoFields in both directions, and on read substitutes a
 * new PBRequest when the caller passes null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceFight.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceFightPBRequestSerializer
    {
        /// <summary>
        /// With null, the caller receives a newly built body; otherwise the supplied instance is
        /// the one handed on for filling.
        /// </summary>
        public static global::rpc.PBAllianceInstanceFight.PBRequest Read(global::rpc.PBAllianceInstanceFight.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceFight.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceFight.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
