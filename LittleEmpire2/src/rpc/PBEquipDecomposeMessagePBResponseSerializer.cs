/*
 * Bridges PBEquipDecomposeMessage.PBResponse and a protobuf stream with ProtoFields doing the
 * field work.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipDecomposeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipDecomposeMessagePBResponseSerializer
    {
        /// <summary>
        /// Creates a PBResponse with an empty rewards list when obj is null, then returns what
        /// ProtoFields.Read yields.
        /// </summary>
        public static global::rpc.PBEquipDecomposeMessage.PBResponse Read(global::rpc.PBEquipDecomposeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipDecomposeMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj without replacing a null.
        /// </summary>
        public static void Write(global::rpc.PBEquipDecomposeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
