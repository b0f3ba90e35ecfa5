/*
 * Reads and writes the field-less PBAllianceBossReplayMessage.PBResponse through the ProtoFields
 * helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossReplayMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceBossReplayMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse before the helper reads into it.
        /// </summary>
        public static global::rpc.PBAllianceBossReplayMessage.PBResponse Read(global::rpc.PBAllianceBossReplayMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossReplayMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded exactly as received.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossReplayMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
