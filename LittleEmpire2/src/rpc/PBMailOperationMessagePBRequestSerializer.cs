/*
 * Links the mail operation request body to ProtoFields for reading and writing, and Read
 * guarantees a target instance.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMailOperationMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMailOperationMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new request whose ids list starts empty; otherwise the given
        /// instance is the target.
        /// </summary>
        public static global::rpc.PBMailOperationMessage.PBRequest Read(global::rpc.PBMailOperationMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMailOperationMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBMailOperationMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
