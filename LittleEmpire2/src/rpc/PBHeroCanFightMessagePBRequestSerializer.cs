namespace rpc
{
    /// <summary>Reads and writes PBHeroCanFightMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBHeroCanFightMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest before reading, so callers must use the
        /// returned object.
        /// </summary>
        public static global::rpc.PBHeroCanFightMessage.PBRequest Read(global::rpc.PBHeroCanFightMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroCanFightMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed over unchanged; unlike Read, Write performs no null substitution.
        /// </summary>
        public static void Write(global::rpc.PBHeroCanFightMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
