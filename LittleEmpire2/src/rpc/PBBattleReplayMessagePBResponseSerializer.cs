/*
 * Connects PBBattleReplayMessage.PBResponse to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBattleReplayMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBBattleReplayMessagePBResponseSerializer
    {
        /// <summary>
        /// The read goes into the passed instance, or into a new PBResponse when obj is null. The
        /// returned object comes from ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBBattleReplayMessage.PBResponse Read(global::rpc.PBBattleReplayMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBattleReplayMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is handed to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBBattleReplayMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
