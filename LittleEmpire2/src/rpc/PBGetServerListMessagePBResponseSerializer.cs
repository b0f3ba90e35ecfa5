/*
 * Adapter that exposes Read and Write for PBGetServerListMessage.PBResponse and hands each call
 * straight to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetServerListMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBGetServerListMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a fresh PBResponse, so ProtoFields.Read never receives null; a
        /// given obj is passed on unchanged.
        /// </summary>
        public static global::rpc.PBGetServerListMessage.PBResponse Read(global::rpc.PBGetServerListMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetServerListMessage.PBResponse(), protoReader);
        /// <summary>
        /// Unlike Read, no instance is substituted here; obj reaches ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBGetServerListMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
