/*
 * Bridges the upgrade response body, which holds the newEquip view, to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipUpgradeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBEquipUpgradeMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResponse whose newEquip starts null.
        /// </summary>
        public static global::rpc.PBEquipUpgradeMessage.PBResponse Read(global::rpc.PBEquipUpgradeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipUpgradeMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBEquipUpgradeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
