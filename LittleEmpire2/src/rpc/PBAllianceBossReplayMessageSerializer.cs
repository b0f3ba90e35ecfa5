/*
 * Reads and writes the PBAllianceBossReplayMessage envelope by handing it to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossReplayMessage for DataModelSerializer.</summary>
    public static class PBAllianceBossReplayMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a freshly built envelope before reading.
        /// </summary>
        public static global::rpc.PBAllianceBossReplayMessage Read(global::rpc.PBAllianceBossReplayMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossReplayMessage(), protoReader);
        /// <summary>
        /// No null check is made before handing obj on.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossReplayMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
