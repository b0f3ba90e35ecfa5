/*
 * Passes the outer message in both directions to ProtoFields. It creates a new one only for a null
 * Read argument.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossReviveMessage for DataModelSerializer.</summary>
    public static class PBWorldBossReviveMessageSerializer
    {
        /// <summary>
        /// ProtoFields.Read gets either the caller's object or a fresh one, and its result is
        /// returned.
        /// </summary>
        public static global::rpc.PBWorldBossReviveMessage Read(global::rpc.PBWorldBossReviveMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossReviveMessage(), protoReader);
        /// <summary>
        /// obj is forwarded unchecked.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossReviveMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
