/*
 * Sends reads and writes of the whole envelope to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBShopRefreshMessage for DataModelSerializer.</summary>
    public static class PBShopRefreshMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope whose members all start null, so check request and
        /// response afterward.
        /// </summary>
        public static global::rpc.PBShopRefreshMessage Read(global::rpc.PBShopRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBShopRefreshMessage(), protoReader);
        /// <summary>
        /// The envelope is passed to the helper unchanged.
        /// </summary>
        public static void Write(global::rpc.PBShopRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
