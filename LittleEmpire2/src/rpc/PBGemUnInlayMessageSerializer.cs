/*
 * Static adapter for reading and writing whole PBGemUnInlayMessage values through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemUnInlayMessage for DataModelSerializer.</summary>
    public static class PBGemUnInlayMessageSerializer
    {
        /// <summary>
        /// A null obj gets a new message, and ProtoFields.Read's result is returned.
        /// </summary>
        public static global::rpc.PBGemUnInlayMessage Read(global::rpc.PBGemUnInlayMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemUnInlayMessage(), protoReader);
        public static void Write(global::rpc.PBGemUnInlayMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
