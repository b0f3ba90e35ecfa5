/*
 * Hands the shop-refresh envelope to ProtoFields for both reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeShopRefreshMessage for DataModelSerializer.</summary>
    public static class PBCrusadeShopRefreshMessageSerializer
    {
        /// <summary>
        /// With obj null, reading starts from a new envelope whose four parts are null.
        /// </summary>
        public static global::rpc.PBCrusadeShopRefreshMessage Read(global::rpc.PBCrusadeShopRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeShopRefreshMessage(), protoReader);
        /// <summary>
        /// Forwards obj unchanged.
        /// </summary>
        public static void Write(global::rpc.PBCrusadeShopRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
