/*
 * Connects PBAllianceWarViewPlayer.PBResponse to the shared ProtoFields helper, so that
 * DataModelSerializer can read and write it through one fixed pair of static methods.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarViewPlayer.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceWarViewPlayerPBResponseSerializer
    {
        /// <summary>
        /// If obj is null, a new empty response is passed to ProtoFields.Read. Otherwise the
        /// caller's instance is passed, and the method returns whatever ProtoFields.Read returns.
        /// </summary>
        public static global::rpc.PBAllianceWarViewPlayer.PBResponse Read(global::rpc.PBAllianceWarViewPlayer.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarViewPlayer.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceWarViewPlayer.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
