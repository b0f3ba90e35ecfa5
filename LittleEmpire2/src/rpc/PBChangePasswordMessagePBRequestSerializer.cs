/*
 * Connects PBChangePasswordMessage.PBRequest to ProtoFields for field-level reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChangePasswordMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBChangePasswordMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, the read fills a new PBRequest whose strings start empty and whose id
        /// starts at 0.
        /// </summary>
        public static global::rpc.PBChangePasswordMessage.PBRequest Read(global::rpc.PBChangePasswordMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChangePasswordMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed to ProtoFields.Write as given, without a null check here.
        /// </summary>
        public static void Write(global::rpc.PBChangePasswordMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
