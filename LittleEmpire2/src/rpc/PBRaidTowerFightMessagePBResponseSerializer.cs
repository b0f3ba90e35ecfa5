/*
 * Routes PBRaidTowerFightMessage.PBResponse through ProtoFields in both directions, with a null
 * guard on read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRaidTowerFightMessagePBResponseSerializer
    {
        /// <summary>
        /// Without an obj, reading starts from a PBResponse whose reward list is empty and whose
        /// summary is null.
        /// </summary>
        public static global::rpc.PBRaidTowerFightMessage.PBResponse Read(global::rpc.PBRaidTowerFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerFightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBRaidTowerFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
