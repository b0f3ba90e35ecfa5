/*
 * Envelope-level adapter that forwards PBHeroSoldierUpgradeMessage to ProtoFields with no extra
 * logic or state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroSoldierUpgradeMessage for DataModelSerializer.</summary>
    public static class PBHeroSoldierUpgradeMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope whose request, response and common parts all start
        /// null.
        /// </summary>
        public static global::rpc.PBHeroSoldierUpgradeMessage Read(global::rpc.PBHeroSoldierUpgradeMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroSoldierUpgradeMessage(), protoReader);
        public static void Write(global::rpc.PBHeroSoldierUpgradeMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
