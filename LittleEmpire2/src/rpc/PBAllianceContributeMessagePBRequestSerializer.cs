/*
 * Reads and writes PBAllianceContributeMessage.PBRequest, the mojo amount, through the ProtoFields
 * helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceContributeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceContributeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest with mojo 0 before the helper reads into it.
        /// </summary>
        public static global::rpc.PBAllianceContributeMessage.PBRequest Read(global::rpc.PBAllianceContributeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceContributeMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes obj on without checking it.
        /// </summary>
        public static void Write(global::rpc.PBAllianceContributeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
