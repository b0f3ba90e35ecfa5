/*
 * Routes the tower sweep request type through the shared ProtoFields helpers, giving callers one
 * typed pair for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidTowerSweepMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRaidTowerSweepMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new empty PBRequest before reading; a non-null obj is handed
        /// on as given.
        /// </summary>
        public static global::rpc.PBRaidTowerSweepMessage.PBRequest Read(global::rpc.PBRaidTowerSweepMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidTowerSweepMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, there is no null substitution, so obj goes to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBRaidTowerSweepMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
