/*
 * Static pass-throughs that bind the ProtoFields helpers to the field-less fetch-detail response.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceFetchDetailMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceFetchDetailMessagePBResponseSerializer
    {
        /// <summary>
        /// Substitutes a fresh response for a null obj before reading, so callers can pass null and
        /// use the returned value.
        /// </summary>
        public static global::rpc.PBAllianceFetchDetailMessage.PBResponse Read(global::rpc.PBAllianceFetchDetailMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceFetchDetailMessage.PBResponse(), protoReader);
        /// <summary>
        /// Forwards obj as given; this path creates no default instance.
        /// </summary>
        public static void Write(global::rpc.PBAllianceFetchDetailMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
