/*
 * Reads and writes the empty PBAllianceBossRefreshMessage.PBRequest through the shared ProtoFields
 * helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceBossRefreshMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceBossRefreshMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a fresh PBRequest, so reading can start without a caller-made
        /// instance.
        /// </summary>
        public static global::rpc.PBAllianceBossRefreshMessage.PBRequest Read(global::rpc.PBAllianceBossRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceBossRefreshMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj on as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceBossRefreshMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
