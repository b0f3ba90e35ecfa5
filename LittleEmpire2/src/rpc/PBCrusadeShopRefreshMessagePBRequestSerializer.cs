/*
 * Sends PBCrusadeShopRefreshMessage.PBRequest, a class with no mapped fields, through ProtoFields
 * in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeShopRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCrusadeShopRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// Substitutes a new empty request for a null obj, so the reader never receives null.
        /// </summary>
        public static global::rpc.PBCrusadeShopRefreshMessage.PBRequest Read(global::rpc.PBCrusadeShopRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadeShopRefreshMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj as received.
        /// </summary>
        public static void Write(global::rpc.PBCrusadeShopRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
