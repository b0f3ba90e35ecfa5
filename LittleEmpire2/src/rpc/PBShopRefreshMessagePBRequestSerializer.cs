/*
 * Sends reads and writes of the type request body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBShopRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBShopRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest with type 0 before reading, and the helper's result
        /// is returned.
        /// </summary>
        public static global::rpc.PBShopRefreshMessage.PBRequest Read(global::rpc.PBShopRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBShopRefreshMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed on unchanged, unlike Read.
        /// </summary>
        public static void Write(global::rpc.PBShopRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
