/*
 * Static read and write helpers for PBChatBuyColdDownMessage.PBResponse routed through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChatBuyColdDownMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChatBuyColdDownMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is made so ProtoFields.Read has a target, and its
        /// return value is passed back.
        /// </summary>
        public static global::rpc.PBChatBuyColdDownMessage.PBResponse Read(global::rpc.PBChatBuyColdDownMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChatBuyColdDownMessage.PBResponse(), protoReader);
        /// <summary>
        /// Hands obj and the writer straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBChatBuyColdDownMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
