namespace rpc
{
    /// <summary>Reads and writes PBHeroEnterFormationMessage for DataModelSerializer.</summary>
    public static class PBHeroEnterFormationMessageSerializer
    {
        /// <summary>
        /// If obj is null a new PBHeroEnterFormationMessage is created; otherwise reading goes into
        /// the existing object.
        /// </summary>
        public static global::rpc.PBHeroEnterFormationMessage Read(global::rpc.PBHeroEnterFormationMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroEnterFormationMessage(), protoReader);
        /// <summary>
        /// No null fallback on write; obj is passed as given to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBHeroEnterFormationMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
