namespace rpc
{
    /// <summary>Reads and writes PBHeroEnterFormationMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBHeroEnterFormationMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest before reading, so callers must use the
        /// returned instance.
        /// </summary>
        public static global::rpc.PBHeroEnterFormationMessage.PBRequest Read(global::rpc.PBHeroEnterFormationMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroEnterFormationMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, there is no null substitution here; obj is forwarded to ProtoFields.Write
        /// exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBHeroEnterFormationMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
