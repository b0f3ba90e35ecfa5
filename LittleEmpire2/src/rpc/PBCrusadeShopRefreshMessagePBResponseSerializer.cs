/*
 * Sends PBCrusadeShopRefreshMessage.PBResponse, which also has no mapped fields, through
 * ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeShopRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCrusadeShopRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// A new empty response replaces a null obj before ProtoFields.Read runs; a given response
        /// is reused.
        /// </summary>
        public static global::rpc.PBCrusadeShopRefreshMessage.PBResponse Read(global::rpc.PBCrusadeShopRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeShopRefreshMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj as received.
        /// </summary>
        public static void Write(global::rpc.PBCrusadeShopRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
