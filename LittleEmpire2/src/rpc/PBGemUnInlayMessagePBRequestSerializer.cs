/*
 * Static adapter that sends PBGemUnInlayMessage.PBRequest reads and writes to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemUnInlayMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGemUnInlayMessagePBRequestSerializer
    {
        /// <summary>
        /// Null obj is replaced with a new PBRequest, whose slot list starts empty, before
        /// ProtoFields.Read is called.
        /// </summary>
        public static global::rpc.PBGemUnInlayMessage.PBRequest Read(global::rpc.PBGemUnInlayMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemUnInlayMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBGemUnInlayMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
