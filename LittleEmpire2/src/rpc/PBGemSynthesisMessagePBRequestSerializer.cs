/*
 * Static adapter that sends PBGemSynthesisMessage.PBRequest reads and writes to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemSynthesisMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGemSynthesisMessagePBRequestSerializer
    {
        /// <summary>
        /// Null obj is turned into a new PBRequest before ProtoFields.Read runs, and its result is
        /// what is returned.
        /// </summary>
        public static global::rpc.PBGemSynthesisMessage.PBRequest Read(global::rpc.PBGemSynthesisMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemSynthesisMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBGemSynthesisMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
