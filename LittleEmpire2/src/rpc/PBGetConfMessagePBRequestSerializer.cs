/*
 * Sends PBGetConfMessage.PBRequest to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetConfMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBGetConfMessagePBRequestSerializer
    {
        /// <summary>
        /// The ?? operator ensures ProtoFields.Read has a PBRequest to fill even when the caller
        /// passes null.
        /// </summary>
        public static global::rpc.PBGetConfMessage.PBRequest Read(global::rpc.PBGetConfMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetConfMessage.PBRequest(), protoReader);
        /// <summary>
        /// Write forwards obj unchanged and adds no null guard.
        /// </summary>
        public static void Write(global::rpc.PBGetConfMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
