/*
 * Reads and writes PBAllianceInstanceDropApply.PBRequest by forwarding to the shared ProtoFields
 * helper, with a new target on read if needed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceDropApply.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstanceDropApplyPBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest before reading, so the read always has a target.
        /// </summary>
        public static global::rpc.PBAllianceInstanceDropApply.PBRequest Read(global::rpc.PBAllianceInstanceDropApply.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceDropApply.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj as given to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceDropApply.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
