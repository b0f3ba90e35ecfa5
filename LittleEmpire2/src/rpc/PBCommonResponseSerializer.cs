/*
 * Reads and writes PBCommonResponse by delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCommonResponse for DataModelSerializer.</summary>
    public static class PBCommonResponseSerializer
    {
        /// <summary>
        /// Substitutes a new PBCommonResponse for a null obj, then returns ProtoFields.Read's
        /// result.
        /// </summary>
        public static global::rpc.PBCommonResponse Read(global::rpc.PBCommonResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCommonResponse(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBCommonResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
