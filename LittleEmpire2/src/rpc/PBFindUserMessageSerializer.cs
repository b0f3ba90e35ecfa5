/*
 * Forwards the whole PBFindUserMessage envelope to ProtoFields. This is the same pattern used for
 * its nested request and response.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFindUserMessage for DataModelSerializer.</summary>
    public static class PBFindUserMessageSerializer
    {
        /// <summary>
        /// Guarantees a non-null target by constructing a message when obj is null, then returns
        /// ProtoFields.Read's result.
        /// </summary>
        public static global::rpc.PBFindUserMessage Read(global::rpc.PBFindUserMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFindUserMessage(), protoReader);
        public static void Write(global::rpc.PBFindUserMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
