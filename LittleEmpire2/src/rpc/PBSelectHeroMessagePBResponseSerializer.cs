/*
 * Connects PBSelectHeroMessage.PBResponse to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSelectHeroMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSelectHeroMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse before reading, so callers may pass null and
        /// still get a result.
        /// </summary>
        public static global::rpc.PBSelectHeroMessage.PBResponse Read(global::rpc.PBSelectHeroMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSelectHeroMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSelectHeroMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
