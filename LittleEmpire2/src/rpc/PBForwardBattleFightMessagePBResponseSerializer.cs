namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBForwardBattleFightMessagePBResponseSerializer
    {
        /// <summary>
        /// If obj is null a fresh PBResponse is created; otherwise the given instance is the read
        /// target.
        /// </summary>
        public static global::rpc.PBForwardBattleFightMessage.PBResponse Read(global::rpc.PBForwardBattleFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleFightMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBForwardBattleFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
