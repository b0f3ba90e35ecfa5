/*
 * Reads and writes PBAllianceCancelRequestJoinMessage.PBRequest, which holds the alliance id,
 * through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceCancelRequestJoinMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceCancelRequestJoinMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest whose allianceId is 0 before the helper reads.
        /// </summary>
        public static global::rpc.PBAllianceCancelRequestJoinMessage.PBRequest Read(global::rpc.PBAllianceCancelRequestJoinMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceCancelRequestJoinMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj to the helper with no null handling here.
        /// </summary>
        public static void Write(global::rpc.PBAllianceCancelRequestJoinMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
