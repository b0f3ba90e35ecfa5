/*
 * Reads and writes the field-less PBAllianceContributeResourceMessage.PBRequest through the shared
 * ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceContributeResourceMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceContributeResourceMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, so the helper is never handed null on this
        /// path.
        /// </summary>
        public static global::rpc.PBAllianceContributeResourceMessage.PBRequest Read(global::rpc.PBAllianceContributeResourceMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceContributeResourceMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj exactly as received.
        /// </summary>
        public static void Write(global::rpc.PBAllianceContributeResourceMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
