/*
 * Pairs a Read and a Write for the outer register message, both forwarding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRegisterMessage for DataModelSerializer.</summary>
    public static class PBRegisterMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new outer message before the read is forwarded.
        /// </summary>
        public static global::rpc.PBRegisterMessage Read(global::rpc.PBRegisterMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRegisterMessage(), protoReader);
        /// <summary>
        /// Write passes obj through as given.
        /// </summary>
        public static void Write(global::rpc.PBRegisterMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
