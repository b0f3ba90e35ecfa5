namespace rpc
{
    /// <summary>Reads and writes PBHelpBuildingSpeedMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBHelpBuildingSpeedMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse, so callers must keep the returned instance
        /// rather than their argument.
        /// </summary>
        public static global::rpc.PBHelpBuildingSpeedMessage.PBResponse Read(global::rpc.PBHelpBuildingSpeedMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHelpBuildingSpeedMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged; only Read substitutes a new instance for null.
        /// </summary>
        public static void Write(global::rpc.PBHelpBuildingSpeedMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
