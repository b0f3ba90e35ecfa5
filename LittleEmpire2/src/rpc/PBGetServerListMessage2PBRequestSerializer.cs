/*
 * Adapter that exposes Read and Write for PBGetServerListMessage2.PBRequest and hands each call
 * straight to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetServerListMessage2.PBRequest for DataModelSerializer.</summary>
    public static class PBGetServerListMessage2PBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a fresh PBRequest, so ProtoFields.Read never receives null; a
        /// given obj is passed on unchanged.
        /// </summary>
        public static global::rpc.PBGetServerListMessage2.PBRequest Read(global::rpc.PBGetServerListMessage2.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetServerListMessage2.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, no instance is substituted here; obj reaches ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBGetServerListMessage2.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
