/*
 * Reads and writes PBAllianceUpdateNicknameMessage.PBRequest by forwarding it and a protobuf-net
 * reader or writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceUpdateNicknameMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceUpdateNicknameMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new empty PBRequest, so ProtoFields.Read always receives an
        /// instance.
        /// </summary>
        public static global::rpc.PBAllianceUpdateNicknameMessage.PBRequest Read(global::rpc.PBAllianceUpdateNicknameMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceUpdateNicknameMessage.PBRequest(), protoReader);
        /// <summary>
        /// No null substitution on the write side; obj goes through as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceUpdateNicknameMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
