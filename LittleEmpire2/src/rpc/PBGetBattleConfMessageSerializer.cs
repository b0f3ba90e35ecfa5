/*
 * Connects the PBGetBattleConfMessage envelope to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetBattleConfMessage for DataModelSerializer.</summary>
    public static class PBGetBattleConfMessageSerializer
    {
        /// <summary>
        /// When obj is null, a new envelope is made before ProtoFields.Read runs, and its result is
        /// returned.
        /// </summary>
        public static global::rpc.PBGetBattleConfMessage Read(global::rpc.PBGetBattleConfMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetBattleConfMessage(), protoReader);
        /// <summary>
        /// The envelope is written by ProtoFields.Write exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBGetBattleConfMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
