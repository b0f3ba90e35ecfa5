/*
 * Connects PBChangePasswordMessage.PBResponse to ProtoFields for both reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChangePasswordMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBChangePasswordMessagePBResponseSerializer
    {
        /// <summary>
        /// The read target is the passed instance, or a new empty PBResponse when obj is null.
        /// </summary>
        public static global::rpc.PBChangePasswordMessage.PBResponse Read(global::rpc.PBChangePasswordMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChangePasswordMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write unchanged, with no check in this class.
        /// </summary>
        public static void Write(global::rpc.PBChangePasswordMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
