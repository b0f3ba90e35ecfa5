/*
 * Both directions go to ProtoFields for the response body. This class only creates a new instance
 * when Read is handed null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossReviveMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWorldBossReviveMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse before reading, and ProtoFields.Read's result
        /// is returned.
        /// </summary>
        public static global::rpc.PBWorldBossReviveMessage.PBResponse Read(global::rpc.PBWorldBossReviveMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossReviveMessage.PBResponse(), protoReader);
        /// <summary>
        /// There is no null check here; obj goes to ProtoFields as given.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossReviveMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
