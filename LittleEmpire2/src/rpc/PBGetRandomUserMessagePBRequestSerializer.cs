/*
 * Passes PBGetRandomUserMessage.PBRequest to ProtoFields in both directions, supplying an instance
 * when a read gets none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetRandomUserMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetRandomUserMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest so the reader always has something to fill.
        /// </summary>
        public static global::rpc.PBGetRandomUserMessage.PBRequest Read(global::rpc.PBGetRandomUserMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetRandomUserMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed over with no null check.
        /// </summary>
        public static void Write(global::rpc.PBGetRandomUserMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
