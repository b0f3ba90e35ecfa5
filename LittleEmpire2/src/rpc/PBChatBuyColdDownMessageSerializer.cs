/*
 * Static read and write helpers for the PBChatBuyColdDownMessage envelope routed through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChatBuyColdDownMessage for DataModelSerializer.</summary>
    public static class PBChatBuyColdDownMessageSerializer
    {
        /// <summary>
        /// Creates a new envelope for a null obj, then returns ProtoFields.Read's result.
        /// </summary>
        public static global::rpc.PBChatBuyColdDownMessage Read(global::rpc.PBChatBuyColdDownMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChatBuyColdDownMessage(), protoReader);
        /// <summary>
        /// Passes the envelope and writer through.
        /// </summary>
        public static void Write(global::rpc.PBChatBuyColdDownMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
