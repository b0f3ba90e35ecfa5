/*
 * Sends reads and writes of the empty response body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSyncMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBSyncMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse before the helper reads into it.
        /// </summary>
        public static global::rpc.PBSyncMessage.PBResponse Read(global::rpc.PBSyncMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSyncMessage.PBResponse(), protoReader);
        /// <summary>
        /// Unlike Read, this hands obj over exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBSyncMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
