/*
 * Reads and writes PBForwardBattleBetMessage.PBResponse by delegating to ProtoFields. Read creates
 * a response when none is supplied.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleBetMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleBetMessagePBResponseSerializer
    {
        /// <summary>
        /// The ?? operator guarantees a non-null target for ProtoFields.Read. The returned
        /// response, not obj, is what the caller uses.
        /// </summary>
        public static global::rpc.PBForwardBattleBetMessage.PBResponse Read(global::rpc.PBForwardBattleBetMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleBetMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBForwardBattleBetMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
