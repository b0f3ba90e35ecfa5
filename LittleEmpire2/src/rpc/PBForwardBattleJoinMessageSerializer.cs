/*
 * Routes the PBForwardBattleJoinMessage envelope through the shared ProtoFields routines.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleJoinMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleJoinMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope before the read, so the reader never works on
        /// null.
        /// </summary>
        public static global::rpc.PBForwardBattleJoinMessage Read(global::rpc.PBForwardBattleJoinMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleJoinMessage(), protoReader);
        /// <summary>
        /// Write forwards its arguments as given.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleJoinMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
