namespace rpc
{
    /// <summary>Reads and writes PBHeroEnterFormationMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBHeroEnterFormationMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj produces a new PBResponse to read into, so the returned object is the one
        /// that holds the data.
        /// </summary>
        public static global::rpc.PBHeroEnterFormationMessage.PBResponse Read(global::rpc.PBHeroEnterFormationMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroEnterFormationMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes through unchanged; only the Read path substitutes a new instance for null.
        /// </summary>
        public static void Write(global::rpc.PBHeroEnterFormationMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
