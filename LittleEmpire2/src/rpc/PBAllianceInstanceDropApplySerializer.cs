/*
 * Serializes the PBAllianceInstanceDropApply envelope in both directions via the shared
 * ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceDropApply for DataModelSerializer.</summary>
    public static class PBAllianceInstanceDropApplySerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope before reading.
        /// </summary>
        public static global::rpc.PBAllianceInstanceDropApply Read(global::rpc.PBAllianceInstanceDropApply obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceDropApply(), protoReader);
        /// <summary>
        /// Forwards obj directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceDropApply obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
