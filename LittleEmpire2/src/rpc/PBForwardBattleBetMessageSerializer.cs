/*
 * Forwards the PBForwardBattleBetMessage envelope to ProtoFields, constructing one on read when
 * obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleBetMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleBetMessageSerializer
    {
        /// <summary>
        /// Avoids passing null to ProtoFields.Read by creating a message first. The returned value
        /// is the result.
        /// </summary>
        public static global::rpc.PBForwardBattleBetMessage Read(global::rpc.PBForwardBattleBetMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleBetMessage(), protoReader);
        public static void Write(global::rpc.PBForwardBattleBetMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
