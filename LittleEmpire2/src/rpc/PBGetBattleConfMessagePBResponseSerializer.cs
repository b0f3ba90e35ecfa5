/*
 * Forwards PBGetBattleConfMessage.PBResponse to ProtoFields for both decoding and encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetBattleConfMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetBattleConfMessagePBResponseSerializer
    {
        /// <summary>
        /// A fresh PBResponse is created only when obj is null. Otherwise, the given instance is
        /// handed to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBGetBattleConfMessage.PBResponse Read(global::rpc.PBGetBattleConfMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetBattleConfMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj and the writer are passed on without any checks.
        /// </summary>
        public static void Write(global::rpc.PBGetBattleConfMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
