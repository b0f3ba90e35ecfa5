namespace rpc
{
    /// <summary>Reads and writes PBHeroBreakOutMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBHeroBreakOutMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest before reading, so callers should keep the
        /// returned instance.
        /// </summary>
        public static global::rpc.PBHeroBreakOutMessage.PBRequest Read(global::rpc.PBHeroBreakOutMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroBreakOutMessage.PBRequest(), protoReader);
        /// <summary>
        /// Write passes obj straight through; unlike Read, it does not substitute a new instance
        /// for null.
        /// </summary>
        public static void Write(global::rpc.PBHeroBreakOutMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
