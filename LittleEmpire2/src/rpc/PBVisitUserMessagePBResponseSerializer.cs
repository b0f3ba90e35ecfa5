/*
 * Sends the response body, with two lists, a user record and an integer, through the shared
 * ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBVisitUserMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBVisitUserMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new response whose lists start empty and whose user is null.
        /// </summary>
        public static global::rpc.PBVisitUserMessage.PBResponse Read(global::rpc.PBVisitUserMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBVisitUserMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBVisitUserMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
