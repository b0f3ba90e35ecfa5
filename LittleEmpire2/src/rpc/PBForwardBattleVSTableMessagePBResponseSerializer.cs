/*
 * Connects the nested table response type to the shared ProtoFields read and write helpers through
 * two static methods.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleVSTableMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleVSTableMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before reading, so the helper never receives null; a
        /// supplied instance goes through unchanged.
        /// </summary>
        public static global::rpc.PBForwardBattleVSTableMessage.PBResponse Read(global::rpc.PBForwardBattleVSTableMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleVSTableMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj directly to ProtoFields.Write; only Read substitutes a new instance for null.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleVSTableMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
