/*
 * Passes the request body, two integer ids, to the shared ProtoFields read and write helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWechatShareMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBWechatShareMessagePBRequestSerializer
    {
        /// <summary>
        /// Builds a new request with both ids 0 when obj is null, then returns what
        /// ProtoFields.Read gives back.
        /// </summary>
        public static global::rpc.PBWechatShareMessage.PBRequest Read(global::rpc.PBWechatShareMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWechatShareMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBWechatShareMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
