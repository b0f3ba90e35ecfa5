/*
 * Routes the PBForwardBattleLayoutMessage envelope through the shared ProtoFields read and write
 * routines.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleLayoutMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleLayoutMessageSerializer
    {
        /// <summary>
        /// The ?? fallback creates a new envelope when obj is null before reading.
        /// </summary>
        public static global::rpc.PBForwardBattleLayoutMessage Read(global::rpc.PBForwardBattleLayoutMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleLayoutMessage(), protoReader);
        /// <summary>
        /// Write passes both arguments straight on.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleLayoutMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
