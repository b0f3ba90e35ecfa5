/*
 * Forwards the field-less invitation response to ProtoFields, supplying an instance for reads when
 * none is passed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInviteMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyInviteMessagePBResponseSerializer
    {
        /// <summary>
        /// The ?? operator supplies a new PBResponse only for a null obj. The result comes from
        /// ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBMistyInviteMessage.PBResponse Read(global::rpc.PBMistyInviteMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInviteMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj on unchanged, null included.
        /// </summary>
        public static void Write(global::rpc.PBMistyInviteMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
