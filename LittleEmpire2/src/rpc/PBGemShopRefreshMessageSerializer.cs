/*
 * Static adapter for reading and writing whole PBGemShopRefreshMessage values through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemShopRefreshMessage for DataModelSerializer.</summary>
    public static class PBGemShopRefreshMessageSerializer
    {
        /// <summary>
        /// The null-coalesce gives ProtoFields.Read a new message when the caller passes null.
        /// </summary>
        public static global::rpc.PBGemShopRefreshMessage Read(global::rpc.PBGemShopRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemShopRefreshMessage(), protoReader);
        public static void Write(global::rpc.PBGemShopRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
