/*
 * Passes both directions to ProtoFields for the outer message. The class itself creates an object
 * only when Read receives null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossReplayMessage for DataModelSerializer.</summary>
    public static class PBWorldBossReplayMessageSerializer
    {
        /// <summary>
        /// ProtoFields.Read always receives a non-null instance here, and its return value is
        /// passed straight back.
        /// </summary>
        public static global::rpc.PBWorldBossReplayMessage Read(global::rpc.PBWorldBossReplayMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossReplayMessage(), protoReader);
        /// <summary>
        /// There is no null check; obj goes straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossReplayMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
