/*
 * Reads and writes PBAllianceGetRankMessage.PBRequest by delegating to the shared ProtoFields
 * helper, creating a target on read when needed.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetRankMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceGetRankMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest before reading, so a target always exists.
        /// </summary>
        public static global::rpc.PBAllianceGetRankMessage.PBRequest Read(global::rpc.PBAllianceGetRankMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetRankMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetRankMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
