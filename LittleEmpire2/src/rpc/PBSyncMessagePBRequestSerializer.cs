/*
 * Sends reads and writes of the empty request body to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSyncMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSyncMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, and the helper's return value becomes the
        /// result.
        /// </summary>
        public static global::rpc.PBSyncMessage.PBRequest Read(global::rpc.PBSyncMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSyncMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on unchanged, with no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBSyncMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
