/*
 * Serializes the outer PBEnlargeCityPrepareMessage wrapper by delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeCityPrepareMessage for DataModelSerializer.</summary>
    public static class PBEnlargeCityPrepareMessageSerializer
    {
        /// <summary>
        /// Reads into obj, or into a new wrapper when obj is null, and returns ProtoFields.Read's
        /// value.
        /// </summary>
        public static global::rpc.PBEnlargeCityPrepareMessage Read(global::rpc.PBEnlargeCityPrepareMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEnlargeCityPrepareMessage(), protoReader);
        /// <summary>
        /// Hands obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeCityPrepareMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
