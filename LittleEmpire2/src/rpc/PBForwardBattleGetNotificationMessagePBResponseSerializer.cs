/*
 * Binds PBForwardBattleGetNotificationMessage.PBResponse to ProtoFields, giving it the same static
 * Read and Write pair as the other message types.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleGetNotificationMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleGetNotificationMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is built first; otherwise the caller's instance is
        /// handed on to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBForwardBattleGetNotificationMessage.PBResponse Read(global::rpc.PBForwardBattleGetNotificationMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleGetNotificationMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and the writer to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleGetNotificationMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
