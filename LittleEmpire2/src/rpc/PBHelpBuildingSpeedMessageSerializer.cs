namespace rpc
{
    /// <summary>Reads and writes PBHelpBuildingSpeedMessage for DataModelSerializer.</summary>
    public static class PBHelpBuildingSpeedMessageSerializer
    {
        /// <summary>
        /// If obj is null a new PBHelpBuildingSpeedMessage is created to read into; otherwise
        /// reading goes into obj.
        /// </summary>
        public static global::rpc.PBHelpBuildingSpeedMessage Read(global::rpc.PBHelpBuildingSpeedMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHelpBuildingSpeedMessage(), protoReader);
        /// <summary>
        /// There is no null substitution on write; obj reaches ProtoFields.Write exactly as passed.
        /// </summary>
        public static void Write(global::rpc.PBHelpBuildingSpeedMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
