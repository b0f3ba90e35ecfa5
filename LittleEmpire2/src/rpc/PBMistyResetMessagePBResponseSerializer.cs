/*
 * Routes PBMistyResetMessage.PBResponse through the shared ProtoFields read and write routines,
 * and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyResetMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyResetMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is built first; the caller gets whatever
        /// ProtoFields.Read returns.
        /// </summary>
        public static global::rpc.PBMistyResetMessage.PBResponse Read(global::rpc.PBMistyResetMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyResetMessage.PBResponse(), protoReader);
        /// <summary>
        /// Passes obj and the writer on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMistyResetMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
