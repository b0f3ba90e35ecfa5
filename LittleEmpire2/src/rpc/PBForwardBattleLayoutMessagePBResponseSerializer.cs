/*
 * Connects PBForwardBattleLayoutMessage.PBResponse to the shared ProtoFields routines through a
 * static Read and Write.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleLayoutMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleLayoutMessagePBResponseSerializer
    {
        /// <summary>
        /// Hands on the caller's instance when there is one, otherwise a new PBResponse, so reading
        /// never starts from null.
        /// </summary>
        public static global::rpc.PBForwardBattleLayoutMessage.PBResponse Read(global::rpc.PBForwardBattleLayoutMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleLayoutMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj and the writer unchanged.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleLayoutMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
