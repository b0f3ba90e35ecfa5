/*
 * Adapts the outer replay envelope to the shared ProtoFields helpers, one static method for each
 * direction.
 */
namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleVSReplayMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleVSReplayMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new envelope instance before reading; a non-null one is
        /// handed over as given.
        /// </summary>
        public static global::rpc.PBForwardBattleVSReplayMessage Read(global::rpc.PBForwardBattleVSReplayMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleVSReplayMessage(), protoReader);
        /// <summary>
        /// Forwards obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBForwardBattleVSReplayMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
