/*
 * Describes one instance level as a protobuf-net message with twenty-eight tagged fields: rewards,
 * costs, unlock limits, monster and scene display data, and a type enum. PBInstanceNewConf carries
 * lists of these rows, and embedded PBConfReward messages supply the first-clear reward entries.
 * Everything is plain data filled by the serializer, and unrecognised tags are kept in the
 * extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBInstanceItemConf")]
    public partial class PBInstanceItemConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"artId")]
        public int artId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"bossId")]
        public int bossId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"descriptionId")]
        public string descriptionId { get; set; } = "";
        /// <summary>
        /// Each reward is an embedded PBConfReward message, and reading into an existing object
        /// appends to this list instead of replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"firstFullRewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> firstFullRewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(5, Name=@"gold")]
        public int gold { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"heroExp")]
        public int heroExp { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"instanceId")]
        public int instanceId { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"levelId")]
        public int levelId { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"levelIndex")]
        public int levelIndex { get; set; }
        /// <summary>
        /// maxPlayCount, refreshCount and staminaCost are plain ints with no range check here, so
        /// zero or negative values pass through deserialization unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"maxPlayCount")]
        public int maxPlayCount { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"minUserLevel")]
        public int minUserLevel { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"monsterIcon")]
        public string monsterIcon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(13, Name=@"monsterId")]
        public int monsterId { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"monsterName")]
        public string monsterName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(15, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(16, Name=@"openLevelGid")]
        public int openLevelGid { get; set; }
        /// <summary>
        /// opponentInfo, rewardInfo, showNpc and specialEffectInfo are flat int lists whose layout
        /// this class doesn't define, so callers must not assume any length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"opponentInfo")]
        public global::System.Collections.Generic.List<int> opponentInfo { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(18, Name=@"playerExp")]
        public int playerExp { get; set; }
        [global::ProtoBuf.ProtoMember(19, Name=@"refreshCount")]
        public int refreshCount { get; set; }
        [global::ProtoBuf.ProtoMember(20, Name=@"rewardInfo")]
        public global::System.Collections.Generic.List<int> rewardInfo { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(21, Name=@"sceneDirection")]
        public int sceneDirection { get; set; }
        /// <summary>
        /// showBoss is an int, not a bool, so any value is accepted, not just 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, Name=@"showBoss")]
        public int showBoss { get; set; }
        [global::ProtoBuf.ProtoMember(23, Name=@"showNpc")]
        public global::System.Collections.Generic.List<int> showNpc { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(24, Name=@"soldierType")]
        public int soldierType { get; set; }
        [global::ProtoBuf.ProtoMember(25, Name=@"specialEffectInfo")]
        public global::System.Collections.Generic.List<int> specialEffectInfo { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(26, Name=@"staminaCost")]
        public int staminaCost { get; set; }
        /// <summary>
        /// Boss has value 0, so a new object reads as Boss. Under protobuf-net's implicit zero
        /// default a Boss value is not written, so a reader that finds no tag 27 also gets Boss.
        /// Example: type = Elite writes 1, while type = Boss writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, Name=@"type")]
        public config.PBInstanceItemConf.PBInstanceType type { get; set; }
        [global::ProtoBuf.ProtoMember(28, Name=@"worldMap")]
        public string worldMap { get; set; } = "";

        [global::ProtoBuf.ProtoContract(Name=@"PBInstanceType")]
        public enum PBInstanceType
        {
            /// <summary>
            /// The ProtoEnum Value is what goes on the wire, so reordering members is harmless, but
            /// changing a Value alters the meaning of stored data.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Boss", Value=0)] Boss = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Elite", Value=1)] Elite = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=2)] Normal = 2,
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
