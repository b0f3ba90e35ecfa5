/*
 * Connects the PBBattleReplayMessage envelope to ProtoFields for both reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBattleReplayMessage for DataModelSerializer.</summary>
    public static class PBBattleReplayMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBBattleReplayMessage before reading, so callers can
        /// start a read from nothing.
        /// </summary>
        public static global::rpc.PBBattleReplayMessage Read(global::rpc.PBBattleReplayMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBattleReplayMessage(), protoReader);
        /// <summary>
        /// The envelope is passed to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBBattleReplayMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
