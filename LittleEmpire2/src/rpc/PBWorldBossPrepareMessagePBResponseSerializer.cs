/*
 * Passes a PBWorldBossPrepareMessage.PBResponse and a protobuf-net reader or writer to
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBWorldBossPrepareMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBWorldBossPrepareMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse whose playback is still null.
        /// </summary>
        public static global::rpc.PBWorldBossPrepareMessage.PBResponse Read(global::rpc.PBWorldBossPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBWorldBossPrepareMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null check here: obj reaches ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBWorldBossPrepareMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
