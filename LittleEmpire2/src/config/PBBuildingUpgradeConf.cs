/*
 * Describes one level entry: a PBConfReward cost list, the strings effect, icon, model and
 * texture, produceSoldierCount, sellGold, useTime and userLevel, mapped to protobuf fields 1 to
 * 10. The strings default to empty strings and cost to an empty list, so every property can be
 * read after deserialization without a null check.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBuildingUpgradeConf")]
    public partial class PBBuildingUpgradeConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"cost")]
        public global::System.Collections.Generic.List<config.PBConfReward> cost { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(2, Name=@"effect")]
        public string effect { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(4, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"model")]
        public string model { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"produceSoldierCount")]
        public int produceSoldierCount { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"sellGold")]
        public int sellGold { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"texture")]
        public string texture { get; set; } = "";
        /// <summary>
        /// Written as a 64-bit varint, so values outside the int range are kept, unlike the int
        /// fields around it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"useTime")]
        public long useTime { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"userLevel")]
        public int userLevel { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
