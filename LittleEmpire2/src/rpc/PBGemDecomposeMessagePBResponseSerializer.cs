/*
 * Connects the nested gem response type to the shared ProtoFields read and write helpers through
 * two static methods.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGemDecomposeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGemDecomposeMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before reading, so the helper never receives null; a
        /// supplied instance goes through.
        /// </summary>
        public static global::rpc.PBGemDecomposeMessage.PBResponse Read(global::rpc.PBGemDecomposeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGemDecomposeMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj directly to ProtoFields.Write; only Read substitutes for null.
        /// </summary>
        public static void Write(global::rpc.PBGemDecomposeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
