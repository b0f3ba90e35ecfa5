/*
 * Static bridge that routes PBGemUnInlayMessage.PBResponse through ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemUnInlayMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGemUnInlayMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is supplied, and the value returned by
        /// ProtoFields.Read is passed back.
        /// </summary>
        public static global::rpc.PBGemUnInlayMessage.PBResponse Read(global::rpc.PBGemUnInlayMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemUnInlayMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBGemUnInlayMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
