/*
 * Passes PBGetBattleConfMessage.PBRequest reads and writes through to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetBattleConfMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetBattleConfMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, so ProtoFields.Read always fills a real
        /// object. Its return value is what the caller gets.
        /// </summary>
        public static global::rpc.PBGetBattleConfMessage.PBRequest Read(global::rpc.PBGetBattleConfMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetBattleConfMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, this method makes no replacement for a null obj.
        /// </summary>
        public static void Write(global::rpc.PBGetBattleConfMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
