/*
 * Moves PBAllianceInstanceDropApply.PBResponse to and from protobuf-net streams through the shared
 * ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceDropApply.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceInstanceDropApplyPBResponseSerializer
    {
        /// <summary>
        /// Uses a fresh PBResponse when obj is null; the result of ProtoFields.Read is returned.
        /// </summary>
        public static global::rpc.PBAllianceInstanceDropApply.PBResponse Read(global::rpc.PBAllianceInstanceDropApply.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceDropApply.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj unchanged; no instance is created on write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceDropApply.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
