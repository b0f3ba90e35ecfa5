/*
 * Static bridge that routes PBGemSynthesisMessage.PBResponse through ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemSynthesisMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGemSynthesisMessagePBResponseSerializer
    {
        /// <summary>
        /// If obj is null a new PBResponse is made, so ProtoFields.Read is always handed an
        /// instance to work on.
        /// </summary>
        public static global::rpc.PBGemSynthesisMessage.PBResponse Read(global::rpc.PBGemSynthesisMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemSynthesisMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBGemSynthesisMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
