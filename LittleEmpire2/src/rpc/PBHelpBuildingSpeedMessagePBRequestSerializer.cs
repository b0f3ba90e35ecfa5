namespace rpc
{
    /// <summary>Reads and writes PBHelpBuildingSpeedMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBHelpBuildingSpeedMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest before reading, so callers must use the return value
        /// rather than their argument.
        /// </summary>
        public static global::rpc.PBHelpBuildingSpeedMessage.PBRequest Read(global::rpc.PBHelpBuildingSpeedMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHelpBuildingSpeedMessage.PBRequest(), protoReader);
        /// <summary>
        /// Unlike Read, there is no null fallback here; obj is handed to ProtoFields.Write as is.
        /// </summary>
        public static void Write(global::rpc.PBHelpBuildingSpeedMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
