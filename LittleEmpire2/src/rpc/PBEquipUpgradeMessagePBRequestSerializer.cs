/*
 * Bridges the upgrade request body, with its key field, to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipUpgradeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipUpgradeMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest whose key starts at 0.
        /// </summary>
        public static global::rpc.PBEquipUpgradeMessage.PBRequest Read(global::rpc.PBEquipUpgradeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipUpgradeMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged.
        /// </summary>
        public static void Write(global::rpc.PBEquipUpgradeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
