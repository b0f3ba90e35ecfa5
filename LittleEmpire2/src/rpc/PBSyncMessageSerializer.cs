/*
 * Sends reads and writes of the whole envelope to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSyncMessage for DataModelSerializer.</summary>
    public static class PBSyncMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope with all four members null, and the helper's result is
        /// returned.
        /// </summary>
        public static global::rpc.PBSyncMessage Read(global::rpc.PBSyncMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSyncMessage(), protoReader);
        /// <summary>
        /// The envelope reaches the helper unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSyncMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
