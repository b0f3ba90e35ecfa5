/*
 * Reads and writes the outer PBAllianceUpdateNicknameMessage envelope through ProtoFields with the
 * given protobuf-net reader or writer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceUpdateNicknameMessage for DataModelSerializer.</summary>
    public static class PBAllianceUpdateNicknameMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope before ProtoFields.Read runs.
        /// </summary>
        public static global::rpc.PBAllianceUpdateNicknameMessage Read(global::rpc.PBAllianceUpdateNicknameMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceUpdateNicknameMessage(), protoReader);
        /// <summary>
        /// Forwards obj to ProtoFields.Write exactly as passed.
        /// </summary>
        public static void Write(global::rpc.PBAllianceUpdateNicknameMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
