/*
 * Routes PBRaidTowerPrepareMessage.PBResponse through ProtoFields, building a new instance on read
 * if obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerPrepareMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRaidTowerPrepareMessagePBResponseSerializer
    {
        /// <summary>
        /// A new PBResponse starts with an empty constrainData list and a null playback, and that
        /// is the state handed to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBRaidTowerPrepareMessage.PBResponse Read(global::rpc.PBRaidTowerPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerPrepareMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBRaidTowerPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
