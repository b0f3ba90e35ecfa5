/*
 * Connects the nested layout response type to the shared ProtoFields read and write helpers
 * through two static methods.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleViewLayoutMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleViewLayoutMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before reading, so the helper never receives null; a
        /// supplied instance goes through unchanged.
        /// </summary>
        public static global::rpc.PBForwardBattleViewLayoutMessage.PBResponse Read(global::rpc.PBForwardBattleViewLayoutMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleViewLayoutMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj directly to ProtoFields.Write; only the Read method substitutes a new
        /// instance for null.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleViewLayoutMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
