/*
 * Bridges PBEnlargeCityFightMessage.PBResponse and a protobuf stream by handing the object to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeCityFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEnlargeCityFightMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a fresh PBResponse is made first, so ProtoFields.Read never receives
        /// null; its return value is passed back.
        /// </summary>
        public static global::rpc.PBEnlargeCityFightMessage.PBResponse Read(global::rpc.PBEnlargeCityFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnlargeCityFightMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj unchanged; nothing here substitutes a null.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeCityFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
