/*
 * Passes PBHeroSoldierUpgradeMessage.PBRequest to ProtoFields for both reading and writing and
 * holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroSoldierUpgradeMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBHeroSoldierUpgradeMessagePBRequestSerializer
    {
        /// <summary>
        /// If obj is null, a new PBRequest with addLevel 0 and hero 0 becomes the read target.
        /// </summary>
        public static global::rpc.PBHeroSoldierUpgradeMessage.PBRequest Read(global::rpc.PBHeroSoldierUpgradeMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroSoldierUpgradeMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBHeroSoldierUpgradeMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
