/*
 * Stores PBEnlargeCityFightMessage.PBResultType on the wire as a plain 32-bit integer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEnlargeCityFightMessage.PBResultType for DataModelSerializer.</summary>
    public static class PBEnlargeCityFightMessagePBResultTypeSerializer
    {
        /// <summary>
        /// obj is ignored. The int read is cast without checking it against named members, so a
        /// value such as 99 comes back as 99.
        /// </summary>
        public static global::rpc.PBEnlargeCityFightMessage.PBResultType Read(global::rpc.PBEnlargeCityFightMessage.PBResultType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBEnlargeCityFightMessage.PBResultType)protoReader.ReadInt32();
        /// <summary>
        /// Writes the enum's underlying int, the inverse of Read.
        /// </summary>
        public static void Write(global::rpc.PBEnlargeCityFightMessage.PBResultType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
