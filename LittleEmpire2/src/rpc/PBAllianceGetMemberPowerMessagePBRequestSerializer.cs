/*
 * Reads and writes PBAllianceGetMemberPowerMessage.PBRequest by delegating to the shared
 * ProtoFields helper, making a new target on read when needed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetMemberPowerMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceGetMemberPowerMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest before reading, so the caller always gets an
        /// object back.
        /// </summary>
        public static global::rpc.PBAllianceGetMemberPowerMessage.PBRequest Read(global::rpc.PBAllianceGetMemberPowerMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetMemberPowerMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write unchanged; no instance is created here.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetMemberPowerMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
