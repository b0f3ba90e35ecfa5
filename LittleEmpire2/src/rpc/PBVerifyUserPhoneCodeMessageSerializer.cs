/*
 * Reads and writes the outer message through the shared ProtoFields calls; the nested request and
 * response bodies have their own serializer classes.
 */
namespace rpc
{
    /// <summary>Reads and writes PBVerifyUserPhoneCodeMessage for DataModelSerializer.</summary>
    public static class PBVerifyUserPhoneCodeMessageSerializer
    {
        public static global::rpc.PBVerifyUserPhoneCodeMessage Read(global::rpc.PBVerifyUserPhoneCodeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBVerifyUserPhoneCodeMessage(), protoReader);
        /// <summary>
        /// Hands obj over unchanged; unlike Read, there is no replacement for null.
        /// </summary>
        public static void Write(global::rpc.PBVerifyUserPhoneCodeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
