/*
 * Links the mail operation response body to ProtoFields, creating an instance for Read when none
 * is supplied.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMailOperationMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBMailOperationMessagePBResponseSerializer
    {
        /// <summary>
        /// With obj null, a new response with an empty mail list is handed to ProtoFields.Read, and
        /// its result is returned.
        /// </summary>
        public static global::rpc.PBMailOperationMessage.PBResponse Read(global::rpc.PBMailOperationMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMailOperationMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBMailOperationMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
