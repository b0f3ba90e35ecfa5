/*
 * Reads and writes the PBRaidTowerFightMessage envelope via ProtoFields, substituting a new
 * instance for a null obj on read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerFightMessage for DataModelSerializer.</summary>
    public static class PBRaidTowerFightMessageSerializer
    {
        /// <summary>
        /// Only Read has the null guard; Write below passes obj on as given.
        /// </summary>
        public static global::rpc.PBRaidTowerFightMessage Read(global::rpc.PBRaidTowerFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerFightMessage(), protoReader);
        public static void Write(global::rpc.PBRaidTowerFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
