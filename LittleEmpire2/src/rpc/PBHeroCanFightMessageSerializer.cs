namespace rpc
{
    /// <summary>Reads and writes PBHeroCanFightMessage for DataModelSerializer.</summary>
    public static class PBHeroCanFightMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBHeroCanFightMessage; otherwise fields are read into the given
        /// instance.
        /// </summary>
        public static global::rpc.PBHeroCanFightMessage Read(global::rpc.PBHeroCanFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroCanFightMessage(), protoReader);
        /// <summary>
        /// No null fallback on the write path; obj is passed straight through.
        /// </summary>
        public static void Write(global::rpc.PBHeroCanFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
