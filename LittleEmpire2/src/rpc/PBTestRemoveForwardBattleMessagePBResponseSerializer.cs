/*
 * Typed Read and Write methods for PBTestRemoveForwardBattleMessage.PBResponse, each a single
 * ProtoFields call.
 */
namespace rpc
{
    /// <summary>Reads and writes PBTestRemoveForwardBattleMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBTestRemoveForwardBattleMessagePBResponseSerializer
    {
        /// <summary>
        /// obj ?? new means a null target yields a fresh response to read into, and the return
        /// value of ProtoFields.Read is passed back.
        /// </summary>
        public static global::rpc.PBTestRemoveForwardBattleMessage.PBResponse Read(global::rpc.PBTestRemoveForwardBattleMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBTestRemoveForwardBattleMessage.PBResponse(), protoReader);
        /// <summary>
        /// Writing forwards obj directly.
        /// </summary>
        public static void Write(global::rpc.PBTestRemoveForwardBattleMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
