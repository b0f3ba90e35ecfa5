/*
 * Reads and writes PBAllianceWarMap.PBResponse by handing it and a protobuf-net reader or writer
 * to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarMap.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceWarMapPBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse whose remainAttackSpecified is false.
        /// </summary>
        public static global::rpc.PBAllianceWarMap.PBResponse Read(global::rpc.PBAllianceWarMap.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarMap.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarMap.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
