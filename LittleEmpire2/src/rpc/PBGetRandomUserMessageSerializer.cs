/*
 * Routes the whole PBGetRandomUserMessage envelope through ProtoFields for reads and writes.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetRandomUserMessage for DataModelSerializer.</summary>
    public static class PBGetRandomUserMessageSerializer
    {
        /// <summary>
        /// A null obj makes the read start from a new envelope with all four slots null.
        /// </summary>
        public static global::rpc.PBGetRandomUserMessage Read(global::rpc.PBGetRandomUserMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetRandomUserMessage(), protoReader);
        /// <summary>
        /// obj is forwarded exactly as received.
        /// </summary>
        public static void Write(global::rpc.PBGetRandomUserMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
