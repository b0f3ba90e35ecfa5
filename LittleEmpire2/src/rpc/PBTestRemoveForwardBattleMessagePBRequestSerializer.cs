/*
 * Typed Read and Write methods for PBTestRemoveForwardBattleMessage.PBRequest, delegating to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBTestRemoveForwardBattleMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBTestRemoveForwardBattleMessagePBRequestSerializer
    {
        /// <summary>
        /// If obj is null, a new empty request is created, so ProtoFields.Read is never handed
        /// null. The call's result is returned.
        /// </summary>
        public static global::rpc.PBTestRemoveForwardBattleMessage.PBRequest Read(global::rpc.PBTestRemoveForwardBattleMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBTestRemoveForwardBattleMessage.PBRequest(), protoReader);
        /// <summary>
        /// The request is passed to ProtoFields.Write unmodified.
        /// </summary>
        public static void Write(global::rpc.PBTestRemoveForwardBattleMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
