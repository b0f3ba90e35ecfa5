/*
 * Routes PBGetArmyMessage.PBResponse through ProtoFields for decoding and encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetArmyMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetArmyMessagePBResponseSerializer
    {
        /// <summary>
        /// A caller may pass null for obj to decode into a fresh PBResponse, or pass an instance to
        /// have it filled.
        /// </summary>
        public static global::rpc.PBGetArmyMessage.PBResponse Read(global::rpc.PBGetArmyMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetArmyMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded exactly as received, with no default created.
        /// </summary>
        public static void Write(global::rpc.PBGetArmyMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
