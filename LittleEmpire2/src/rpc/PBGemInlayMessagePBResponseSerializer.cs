/*
 * Static bridge that routes PBGemInlayMessage.PBResponse through ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemInlayMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGemInlayMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is built first, so a caller may pass null to read into
        /// a fresh object.
        /// </summary>
        public static global::rpc.PBGemInlayMessage.PBResponse Read(global::rpc.PBGemInlayMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemInlayMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBGemInlayMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
