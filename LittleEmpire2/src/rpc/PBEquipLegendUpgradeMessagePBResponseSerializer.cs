/*
 * Bridges the legend-upgrade response type to ProtoFields for reading and writing, with no state
 * kept between calls.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipLegendUpgradeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipLegendUpgradeMessagePBResponseSerializer
    {
        /// <summary>
        /// ProtoFields.Read never gets null here, because a missing obj is replaced by a fresh
        /// PBResponse first.
        /// </summary>
        public static global::rpc.PBEquipLegendUpgradeMessage.PBResponse Read(global::rpc.PBEquipLegendUpgradeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipLegendUpgradeMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBEquipLegendUpgradeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
