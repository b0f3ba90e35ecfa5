/*
 * Reads and writes PBAllianceUpdateNicknameMessage.PBResponse by forwarding it and a protobuf-net
 * reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceUpdateNicknameMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceUpdateNicknameMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is built first, so ProtoFields.Read never receives
        /// null.
        /// </summary>
        public static global::rpc.PBAllianceUpdateNicknameMessage.PBResponse Read(global::rpc.PBAllianceUpdateNicknameMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceUpdateNicknameMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed unchanged to ProtoFields.Write, null included.
        /// </summary>
        public static void Write(global::rpc.PBAllianceUpdateNicknameMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
