/*
 * Thin adapter that hands PBFindUserMessage.PBResponse to the ProtoFields helpers. Read creates a
 * response when none exists, and Write adds no logic of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFindUserMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBFindUserMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before the call. The value ProtoFields.Read returns
        /// is what callers receive.
        /// </summary>
        public static global::rpc.PBFindUserMessage.PBResponse Read(global::rpc.PBFindUserMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFindUserMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBFindUserMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
