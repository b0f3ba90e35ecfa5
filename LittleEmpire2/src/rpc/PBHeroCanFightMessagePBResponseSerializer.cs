namespace rpc
{
    /// <summary>Reads and writes PBHeroCanFightMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBHeroCanFightMessagePBResponseSerializer
    {
        /// <summary>
        /// For a null obj a new PBResponse is created and read into, so callers must keep the
        /// return value.
        /// </summary>
        public static global::rpc.PBHeroCanFightMessage.PBResponse Read(global::rpc.PBHeroCanFightMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroCanFightMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write forwards obj as is; only Read replaces null.
        /// </summary>
        public static void Write(global::rpc.PBHeroCanFightMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
