/*
 * Routes PBRaidInstanceFightMessage.PBRequest through ProtoFields for reading and writing, with a
 * null guard on the read side.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidInstanceFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRaidInstanceFightMessagePBRequestSerializer
    {
        /// <summary>
        /// Read(null, reader) first builds a request with difficulty 0, an empty heroLayoutData
        /// list, a null playback and resultType eLeftWin, then hands it to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBRaidInstanceFightMessage.PBRequest Read(global::rpc.PBRaidInstanceFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidInstanceFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBRaidInstanceFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
