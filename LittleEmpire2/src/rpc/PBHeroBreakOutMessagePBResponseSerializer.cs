namespace rpc
{
    /// <summary>Reads and writes PBHeroBreakOutMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBHeroBreakOutMessagePBResponseSerializer
    {
        /// <summary>
        /// Passing null yields a freshly created PBResponse that is read into, so the return value
        /// must be used.
        /// </summary>
        public static global::rpc.PBHeroBreakOutMessage.PBResponse Read(global::rpc.PBHeroBreakOutMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroBreakOutMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded as given; only the Read side handles null.
        /// </summary>
        public static void Write(global::rpc.PBHeroBreakOutMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
