/*
 * Serializes the PBAllianceGetMemberPowerMessage envelope in both directions via the shared
 * ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetMemberPowerMessage for DataModelSerializer.</summary>
    public static class PBAllianceGetMemberPowerMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before reading, so callers may start from null.
        /// </summary>
        public static global::rpc.PBAllianceGetMemberPowerMessage Read(global::rpc.PBAllianceGetMemberPowerMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetMemberPowerMessage(), protoReader);
        /// <summary>
        /// Passes obj directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetMemberPowerMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
