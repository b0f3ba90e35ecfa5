/*
 * Typed Read and Write for the account recovery response, each a one-line delegation to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRecoverAccountMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRecoverAccountMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null, a fresh PBResponse is created and used as the read target.
        /// </summary>
        public static global::rpc.PBRecoverAccountMessage.PBResponse Read(global::rpc.PBRecoverAccountMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRecoverAccountMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null replacement is applied before writing.
        /// </summary>
        public static void Write(global::rpc.PBRecoverAccountMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
