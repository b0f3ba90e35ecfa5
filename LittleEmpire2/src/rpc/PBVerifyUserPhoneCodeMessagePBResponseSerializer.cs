/*
 * Passes a response type that declares no fields of its own to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBVerifyUserPhoneCodeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBVerifyUserPhoneCodeMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new, empty response before reading, so a caller with no prior
        /// instance still supplies a valid target.
        /// </summary>
        public static global::rpc.PBVerifyUserPhoneCodeMessage.PBResponse Read(global::rpc.PBVerifyUserPhoneCodeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBVerifyUserPhoneCodeMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBVerifyUserPhoneCodeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
