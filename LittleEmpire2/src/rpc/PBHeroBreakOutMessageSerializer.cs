namespace rpc
{
    /// <summary>Reads and writes PBHeroBreakOutMessage for DataModelSerializer.</summary>
    public static class PBHeroBreakOutMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new PBHeroBreakOutMessage; a non-null one is read into
        /// directly.
        /// </summary>
        public static global::rpc.PBHeroBreakOutMessage Read(global::rpc.PBHeroBreakOutMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroBreakOutMessage(), protoReader);
        /// <summary>
        /// No null fallback here; obj goes unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBHeroBreakOutMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
