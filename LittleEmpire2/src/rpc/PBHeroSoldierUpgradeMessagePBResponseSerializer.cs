/*
 * Both directions for the field-less PBHeroSoldierUpgradeMessage.PBResponse are one-line calls
 * into ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroSoldierUpgradeMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBHeroSoldierUpgradeMessagePBResponseSerializer
    {
        /// <summary>
        /// obj ?? new guarantees ProtoFields.Read a non-null target, so callers should keep the
        /// returned instance.
        /// </summary>
        public static global::rpc.PBHeroSoldierUpgradeMessage.PBResponse Read(global::rpc.PBHeroSoldierUpgradeMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroSoldierUpgradeMessage.PBResponse(), protoReader);
        /// <summary>
        /// Write passes obj unaltered.
        /// </summary>
        public static void Write(global::rpc.PBHeroSoldierUpgradeMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
