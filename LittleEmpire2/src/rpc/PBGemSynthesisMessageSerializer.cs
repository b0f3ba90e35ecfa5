/*
 * Static adapter for reading and writing whole PBGemSynthesisMessage values through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemSynthesisMessage for DataModelSerializer.</summary>
    public static class PBGemSynthesisMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBGemSynthesisMessage, and what ProtoFields.Read returns is
        /// handed back.
        /// </summary>
        public static global::rpc.PBGemSynthesisMessage Read(global::rpc.PBGemSynthesisMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemSynthesisMessage(), protoReader);
        public static void Write(global::rpc.PBGemSynthesisMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
