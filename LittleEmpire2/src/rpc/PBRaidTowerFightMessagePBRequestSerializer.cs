/*
 * Routes PBRaidTowerFightMessage.PBRequest through ProtoFields, building a new request on read
 * when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRaidTowerFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A new request starts with an empty heroLayoutData list, a null playback and raidGid 0
        /// before ProtoFields.Read gets it.
        /// </summary>
        public static global::rpc.PBRaidTowerFightMessage.PBRequest Read(global::rpc.PBRaidTowerFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBRaidTowerFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
