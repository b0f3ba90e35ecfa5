/*
 * Passes a response type that declares no fields to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWechatShareMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWechatShareMessagePBResponseSerializer
    {
        /// <summary>
        /// On a null obj, a new empty response becomes the read target, so ProtoFields.Read is
        /// never handed null from here.
        /// </summary>
        public static global::rpc.PBWechatShareMessage.PBResponse Read(global::rpc.PBWechatShareMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWechatShareMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBWechatShareMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
