/*
 * Serializes the outer PBEnlargeCityFightMessage wrapper by delegating both directions to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeCityFightMessage for DataModelSerializer.</summary>
    public static class PBEnlargeCityFightMessageSerializer
    {
        /// <summary>
        /// Fills obj, or a new message when obj is null, and returns what ProtoFields.Read gives
        /// back.
        /// </summary>
        public static global::rpc.PBEnlargeCityFightMessage Read(global::rpc.PBEnlargeCityFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnlargeCityFightMessage(), protoReader);
        /// <summary>
        /// Passes obj to ProtoFields.Write without a null check.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeCityFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
