namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBForwardBattleFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBRequest, so callers can read without supplying an
        /// instance.
        /// </summary>
        public static global::rpc.PBForwardBattleFightMessage.PBRequest Read(global::rpc.PBForwardBattleFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleFightMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBForwardBattleFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
