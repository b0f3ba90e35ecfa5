/*
 * Reads and writes the empty PBAllianceChangeIconMessage.PBResponse by delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceChangeIconMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceChangeIconMessagePBResponseSerializer
    {
        /// <summary>
        /// Creates a new PBResponse for a null obj so the helper always has an instance.
        /// </summary>
        public static global::rpc.PBAllianceChangeIconMessage.PBResponse Read(global::rpc.PBAllianceChangeIconMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceChangeIconMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj as is.
        /// </summary>
        public static void Write(global::rpc.PBAllianceChangeIconMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
