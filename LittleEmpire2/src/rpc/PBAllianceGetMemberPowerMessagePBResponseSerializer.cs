/*
 * Moves PBAllianceGetMemberPowerMessage.PBResponse, with its two repeated lists, to and from
 * protobuf-net streams through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetMemberPowerMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceGetMemberPowerMessagePBResponseSerializer
    {
        /// <summary>
        /// With a null obj a fresh PBResponse, whose lists start empty, is read into; otherwise obj
        /// itself is passed.
        /// </summary>
        public static global::rpc.PBAllianceGetMemberPowerMessage.PBResponse Read(global::rpc.PBAllianceGetMemberPowerMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetMemberPowerMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj as given to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetMemberPowerMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
