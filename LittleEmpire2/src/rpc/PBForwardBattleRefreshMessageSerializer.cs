/*
 * Routes the PBForwardBattleRefreshMessage envelope through the shared ProtoFields read and write
 * routines.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleRefreshMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleRefreshMessageSerializer
    {
        /// <summary>
        /// The ?? fallback creates a new envelope for a null obj before reading.
        /// </summary>
        public static global::rpc.PBForwardBattleRefreshMessage Read(global::rpc.PBForwardBattleRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleRefreshMessage(), protoReader);
        /// <summary>
        /// Write passes both arguments straight on.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
