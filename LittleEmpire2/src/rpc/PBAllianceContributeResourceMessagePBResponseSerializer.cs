/*
 * Reads and writes the empty PBAllianceContributeResourceMessage.PBResponse by delegating both
 * directions to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceContributeResourceMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceContributeResourceMessagePBResponseSerializer
    {
        /// <summary>
        /// Builds a new PBResponse when obj is null, so reading always starts with an instance.
        /// </summary>
        public static global::rpc.PBAllianceContributeResourceMessage.PBResponse Read(global::rpc.PBAllianceContributeResourceMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceContributeResourceMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to the helper without a null check.
        /// </summary>
        public static void Write(global::rpc.PBAllianceContributeResourceMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
