/*
 * Passes PBRaidTowerPrepareMessage.PBRequest to ProtoFields for reading and writing, creating one
 * on read when obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerPrepareMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRaidTowerPrepareMessagePBRequestSerializer
    {
        /// <summary>
        /// The new request has raidGid 0 and versionSpecified false when ProtoFields.Read receives
        /// it.
        /// </summary>
        public static global::rpc.PBRaidTowerPrepareMessage.PBRequest Read(global::rpc.PBRaidTowerPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerPrepareMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBRaidTowerPrepareMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
