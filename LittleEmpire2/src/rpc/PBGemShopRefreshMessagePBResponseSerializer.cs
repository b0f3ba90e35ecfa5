/*
 * Static bridge that routes PBGemShopRefreshMessage.PBResponse through ProtoFields for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemShopRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGemShopRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is created first, and whatever ProtoFields.Read
        /// returns goes back to the caller.
        /// </summary>
        public static global::rpc.PBGemShopRefreshMessage.PBResponse Read(global::rpc.PBGemShopRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemShopRefreshMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBGemShopRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
