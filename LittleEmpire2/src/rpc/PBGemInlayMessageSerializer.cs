/*
 * Static adapter that passes whole PBGemInlayMessage values to ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemInlayMessage for DataModelSerializer.</summary>
    public static class PBGemInlayMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBGemInlayMessage first, and what ProtoFields.Read returns is
        /// handed back.
        /// </summary>
        public static global::rpc.PBGemInlayMessage Read(global::rpc.PBGemInlayMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemInlayMessage(), protoReader);
        public static void Write(global::rpc.PBGemInlayMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
