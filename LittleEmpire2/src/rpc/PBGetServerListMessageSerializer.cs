/*
 * Adapter for the outer PBGetServerListMessage envelope; both methods delegate to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetServerListMessage for DataModelSerializer.</summary>
    public static class PBGetServerListMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before ProtoFields.Read runs; a caller-supplied
        /// instance is passed through as is.
        /// </summary>
        public static global::rpc.PBGetServerListMessage Read(global::rpc.PBGetServerListMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetServerListMessage(), protoReader);
        /// <summary>
        /// obj is forwarded to ProtoFields.Write with no replacement, unlike Read.
        /// </summary>
        public static void Write(global::rpc.PBGetServerListMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
