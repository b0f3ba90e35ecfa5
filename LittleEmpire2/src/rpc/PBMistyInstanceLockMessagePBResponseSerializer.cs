/*
 * Static adapter over ProtoFields for the lock response type; reading supplies a fresh instance
 * when given none, and writing forwards unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInstanceLockMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMistyInstanceLockMessagePBResponseSerializer
    {
        /// <summary>
        /// The ?? operator builds a new empty PBResponse only when obj is null. Otherwise the
        /// caller's instance is the one handed to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBMistyInstanceLockMessage.PBResponse Read(global::rpc.PBMistyInstanceLockMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInstanceLockMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null check happens here, so how a null obj is handled depends on ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBMistyInstanceLockMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
