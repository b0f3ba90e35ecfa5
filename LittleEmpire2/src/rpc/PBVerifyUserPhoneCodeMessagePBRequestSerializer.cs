/*
 * Connects the single-string request body to the shared ProtoFields helpers, with one static pair
 * of calls per type.
 */
namespace rpc
{
    /// <summary>Reads and writes PBVerifyUserPhoneCodeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBVerifyUserPhoneCodeMessagePBRequestSerializer
    {
        /// <summary>
        /// Supplies a new request when obj is null, then returns the ProtoFields.Read result rather
        /// than the argument.
        /// </summary>
        public static global::rpc.PBVerifyUserPhoneCodeMessage.PBRequest Read(global::rpc.PBVerifyUserPhoneCodeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBVerifyUserPhoneCodeMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBVerifyUserPhoneCodeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
