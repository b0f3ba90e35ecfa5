/*
 * Reads and writes PBAllianceChangeIconMessage.PBRequest, the icon value, through the ProtoFields
 * helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceChangeIconMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceChangeIconMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with icon 0 before the helper reads into it.
        /// </summary>
        public static global::rpc.PBAllianceChangeIconMessage.PBRequest Read(global::rpc.PBAllianceChangeIconMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceChangeIconMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed on with no checks.
        /// </summary>
        public static void Write(global::rpc.PBAllianceChangeIconMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
