/*
 * Reads and writes the field-less PBAllianceContributeMessage.PBResponse by delegating to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceContributeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceContributeMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is created, so the helper always gets an instance.
        /// </summary>
        public static global::rpc.PBAllianceContributeMessage.PBResponse Read(global::rpc.PBAllianceContributeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceContributeMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceContributeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
