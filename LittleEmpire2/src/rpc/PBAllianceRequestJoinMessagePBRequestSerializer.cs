/*
 * Sends PBAllianceRequestJoinMessage.PBRequest, the allianceId body, through ProtoFields for both
 * reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceRequestJoinMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceRequestJoinMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest with allianceId 0, and the value
        /// ProtoFields.Read returns is passed back.
        /// </summary>
        public static global::rpc.PBAllianceRequestJoinMessage.PBRequest Read(global::rpc.PBAllianceRequestJoinMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceRequestJoinMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceRequestJoinMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
