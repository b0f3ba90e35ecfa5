/*
 * Sends reads and writes of the field-less response body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBShopRefreshMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBShopRefreshMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBResponse, so callers need not allocate one.
        /// </summary>
        public static global::rpc.PBShopRefreshMessage.PBResponse Read(global::rpc.PBShopRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBShopRefreshMessage.PBResponse(), protoReader);
        /// <summary>
        /// This passes obj through exactly as given, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBShopRefreshMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
