/*
 * Describes one raid level as a protobuf-net message of 18 tagged members: art, icon and text
 * references, difficulty, a minimum user level, hero and player experience, attack and HP revision
 * factors, reward info, scene direction and a special effect with its level. PBRaidConf holds
 * these in levelConfs. No member has a presence flag, so each absent scalar reads as 0, 0f or "".
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRaidLevelConf")]
    public partial class PBRaidLevelConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"artId")]
        public int artId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"constrainData")]
        public int constrainData { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"difficulty")]
        public int difficulty { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"heroExp")]
        public int heroExp { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"levelIcon")]
        public string levelIcon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"levelText")]
        public string levelText { get; set; } = "";
        /// <summary>
        /// Reads 0 when absent, so a check of userLevel &gt;= minUserLevel passes for any
        /// non-negative level when the table omits the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"minUserLevel")]
        public int minUserLevel { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"monsterIcon")]
        public string monsterIcon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(10, Name=@"monsterName")]
        public string monsterName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(11, Name=@"number")]
        public int number { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"playerExp")]
        public int playerExp { get; set; }
        /// <summary>
        /// revisionAtk and revisionHp default to 0f, not 1f, so code that multiplies stats by them
        /// gets 0 for a level that omits them; for example, 1000 HP × 0f gives 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"revisionAtk")]
        public float revisionAtk { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"revisionHp")]
        public float revisionHp { get; set; }
        /// <summary>
        /// A flat int list with no structure of its own; values are appended in wire order, and
        /// nothing here checks their count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"rewardInfo")]
        public global::System.Collections.Generic.List<int> rewardInfo { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(16, Name=@"sceneDirection")]
        public int sceneDirection { get; set; }
        /// <summary>
        /// specialEffectId and specialEffectLevel are independent ints, so an effect id of 0 and a
        /// missing effect cannot be told apart here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"specialEffectId")]
        public int specialEffectId { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"specialEffectLevel")]
        public int specialEffectLevel { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
