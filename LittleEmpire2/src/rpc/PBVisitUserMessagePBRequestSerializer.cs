/*
 * Sends the request body, a single id, through the shared ProtoFields read and write helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBVisitUserMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBVisitUserMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null, a new request with userId 0 is read into and its result returned.
        /// </summary>
        public static global::rpc.PBVisitUserMessage.PBRequest Read(global::rpc.PBVisitUserMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBVisitUserMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBVisitUserMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
