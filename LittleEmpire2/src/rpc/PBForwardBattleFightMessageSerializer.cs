namespace rpc
{
    /// <summary>Reads and writes PBForwardBattleFightMessage for DataModelSerializer.</summary>
    public static class PBForwardBattleFightMessageSerializer
    {
        /// <summary>
        /// A null obj yields a new PBForwardBattleFightMessage to read into; otherwise the supplied
        /// one is used.
        /// </summary>
        public static global::rpc.PBForwardBattleFightMessage Read(global::rpc.PBForwardBattleFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBForwardBattleFightMessage(), protoReader);
        public static void Write(global::rpc.PBForwardBattleFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
