/*
 * Reads and writes the empty PBAllianceCancelRequestJoinMessage.PBResponse through the shared
 * ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceCancelRequestJoinMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceCancelRequestJoinMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a fresh PBResponse is created, so the helper always gets an instance.
        /// </summary>
        public static global::rpc.PBAllianceCancelRequestJoinMessage.PBResponse Read(global::rpc.PBAllianceCancelRequestJoinMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceCancelRequestJoinMessage.PBResponse(), protoReader);
        /// <summary>
        /// Sends obj on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceCancelRequestJoinMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
