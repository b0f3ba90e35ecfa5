/*
 * Reads and writes the PBRaidTowerPrepareMessage envelope via ProtoFields, replacing a null obj on
 * read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerPrepareMessage for DataModelSerializer.</summary>
    public static class PBRaidTowerPrepareMessageSerializer
    {
        /// <summary>
        /// Passing null yields a new envelope, with all four parts null, as the read target.
        /// </summary>
        public static global::rpc.PBRaidTowerPrepareMessage Read(global::rpc.PBRaidTowerPrepareMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerPrepareMessage(), protoReader);
        public static void Write(global::rpc.PBRaidTowerPrepareMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
