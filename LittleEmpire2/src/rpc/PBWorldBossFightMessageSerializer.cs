/*
 * Routes a whole PBWorldBossFightMessage through ProtoFields for reading or writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossFightMessage for DataModelSerializer.</summary>
    public static class PBWorldBossFightMessageSerializer
    {
        /// <summary>
        /// A null obj means reading into a new outer message; a supplied obj is handed to
        /// ProtoFields.Read as it is.
        /// </summary>
        public static global::rpc.PBWorldBossFightMessage Read(global::rpc.PBWorldBossFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossFightMessage(), protoReader);
        public static void Write(global::rpc.PBWorldBossFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
