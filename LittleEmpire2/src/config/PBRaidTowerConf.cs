/*
 * Describes one raid tower floor as a protobuf-net message: floor, gid, art id, a gold1 value, a
 * monster id with its icon and name, opponent info as an int list, a recommended power, rewards
 * and wallHp. Each plain scalar reads 0 or "" when absent, and the nested PBRaidTowerType enum
 * names no values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRaidTowerConf")]
    public partial class PBRaidTowerConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"artId")]
        public int artId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"floor")]
        public int floor { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"gold1")]
        public int gold1 { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"monsterID")]
        public int monsterID { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"monsterIcon")]
        public string monsterIcon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"monsterName")]
        public string monsterName { get; set; } = "";
        /// <summary>
        /// opponentInfo is a flat int list kept in wire order; this type gives it no further
        /// structure.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"opponentInfo")]
        public global::System.Collections.Generic.List<int> opponentInfo { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name=@"recommendedPower")]
        public int recommendedPower { get; set; }
        /// <summary>
        /// Uses PBConfReward, the same reward type that PBNewerTaskConf lists, and starts as an
        /// empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"reward")]
        public global::System.Collections.Generic.List<config.PBConfReward> reward { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        /// <summary>
        /// wallHp reads 0 when the field is absent, the same as an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"wallHp")]
        public int wallHp { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBRaidTowerType")]
        public enum PBRaidTowerType
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
