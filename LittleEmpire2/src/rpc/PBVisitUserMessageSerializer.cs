/*
 * Reads and writes the outer message via ProtoFields; the request and response bodies each have
 * their own serializer class.
 */
namespace rpc
{
    /// <summary>Reads and writes PBVisitUserMessage for DataModelSerializer.</summary>
    public static class PBVisitUserMessageSerializer
    {
        /// <summary>
        /// Returns the ProtoFields.Read result, which is a new message when obj is null.
        /// </summary>
        public static global::rpc.PBVisitUserMessage Read(global::rpc.PBVisitUserMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBVisitUserMessage(), protoReader);
        public static void Write(global::rpc.PBVisitUserMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
