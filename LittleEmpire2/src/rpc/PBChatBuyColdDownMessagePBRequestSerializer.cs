/*
 * Static read and write helpers for PBChatBuyColdDownMessage.PBRequest routed through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChatBuyColdDownMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChatBuyColdDownMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj gives way to a new PBRequest, with uid 0, before ProtoFields.Read; that
        /// call's result is returned.
        /// </summary>
        public static global::rpc.PBChatBuyColdDownMessage.PBRequest Read(global::rpc.PBChatBuyColdDownMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChatBuyColdDownMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj and writer directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBChatBuyColdDownMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
