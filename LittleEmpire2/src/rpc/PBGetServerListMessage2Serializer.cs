/*
 * Adapter for the outer PBGetServerListMessage2 envelope; both methods delegate to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetServerListMessage2 for DataModelSerializer.</summary>
    public static class PBGetServerListMessage2Serializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before ProtoFields.Read runs; a caller-supplied
        /// instance is passed through as is.
        /// </summary>
        public static global::rpc.PBGetServerListMessage2 Read(global::rpc.PBGetServerListMessage2 obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetServerListMessage2(), protoReader);
        /// <summary>
        /// obj is forwarded to ProtoFields.Write with no replacement, unlike Read.
        /// </summary>
        public static void Write(global::rpc.PBGetServerListMessage2 obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
