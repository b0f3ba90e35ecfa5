/*
 * Single-expression forwards to ProtoFields for PBGetRandomUserMessage.PBResponse.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetRandomUserMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetRandomUserMessagePBResponseSerializer
    {
        /// <summary>
        /// The fallback PBResponse starts with an empty users list, not null, before the read.
        /// </summary>
        public static global::rpc.PBGetRandomUserMessage.PBResponse Read(global::rpc.PBGetRandomUserMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetRandomUserMessage.PBResponse(), protoReader);
        /// <summary>
        /// Any null handling for obj is left to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBGetRandomUserMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
