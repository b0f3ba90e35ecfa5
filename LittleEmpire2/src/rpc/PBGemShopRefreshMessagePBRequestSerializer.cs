/*
 * Static adapter that sends PBGemShopRefreshMessage.PBRequest reads and writes to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemShopRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGemShopRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, so ProtoFields.Read always receives an
        /// instance, and its result is returned.
        /// </summary>
        public static global::rpc.PBGemShopRefreshMessage.PBRequest Read(global::rpc.PBGemShopRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemShopRefreshMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBGemShopRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
