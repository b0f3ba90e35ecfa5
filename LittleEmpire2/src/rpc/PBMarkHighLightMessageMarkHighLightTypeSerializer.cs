/*
 * Converts MarkHighLightType to and from its int32 wire number.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMarkHighLightMessage.MarkHighLightType for DataModelSerializer.</summary>
    public static class PBMarkHighLightMessageMarkHighLightTypeSerializer
    {
        /// <summary>
        /// Ignores obj and casts the number read, so every value read, including 0, is one the enum
        /// gives no name to.
        /// </summary>
        public static global::rpc.PBMarkHighLightMessage.MarkHighLightType Read(global::rpc.PBMarkHighLightMessage.MarkHighLightType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBMarkHighLightMessage.MarkHighLightType)protoReader.ReadInt32();
        /// <summary>
        /// Writes the raw number, for example (MarkHighLightType)3 as 3.
        /// </summary>
        public static void Write(global::rpc.PBMarkHighLightMessage.MarkHighLightType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
