/*
 * Static adapter that sends reads and writes of PBGemInlayMessage.PBRequest to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemInlayMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGemInlayMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest before the call, so ProtoFields.Read never
        /// gets null here, and its result is returned.
        /// </summary>
        public static global::rpc.PBGemInlayMessage.PBRequest Read(global::rpc.PBGemInlayMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemInlayMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBGemInlayMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
