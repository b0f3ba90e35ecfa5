/*
 * Bridges the legend-upgrade request type to ProtoFields, which does the field work in both
 * directions. The class holds no state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipLegendUpgradeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipLegendUpgradeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBRequest. Otherwise the caller's instance is passed on.
        /// </summary>
        public static global::rpc.PBEquipLegendUpgradeMessage.PBRequest Read(global::rpc.PBEquipLegendUpgradeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipLegendUpgradeMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBEquipLegendUpgradeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
