/*
 * Sends PBViewUserRaidTower through the shared ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserRaidTower for DataModelSerializer.</summary>
    public static class PBViewUserRaidTowerSerializer
    {
        /// <summary>
        /// When obj is null, Read falls back to a new tower with fightGidSpecified false. Write
        /// forwards obj unchanged.
        /// </summary>
        public static global::view.PBViewUserRaidTower Read(global::view.PBViewUserRaidTower obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserRaidTower(), protoReader);
        public static void Write(global::view.PBViewUserRaidTower obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
