/*
 * Carries a single flat protobuf-net message of 92 fields, tagged 1 to 92 in alphabetical order of
 * member names. The values are ints, floats, bools, strings and int lists; none is nested, and no
 * member reads or checks another. Lists start empty and strings start as empty strings, while
 * ints, floats and bools start at zero or false, so callers cannot tell an absent field from a
 * zero value. A new member needs an unused tag; renumbering existing ones would make old data land
 * in the wrong properties.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGlobalConf")]
    public partial class PBGlobalConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Int under tag 1. Protobuf encodes such ints as varints, so a negative value takes ten
        /// bytes on the wire, while small positive values take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"allEquipUpOpenLevel")]
        public int allEquipUpOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"allianceCreateMojo")]
        public int allianceCreateMojo { get; set; }
        /// <summary>
        /// First float member; floats use fixed 32-bit encoding, so each costs four bytes plus its
        /// tag whatever the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"arenaPVPHeroXp")]
        public float arenaPVPHeroXp { get; set; }
        /// <summary>
        /// Repeated int under tag 4. IsPacked is not set, so each element is written as its own
        /// tag-value pair.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"arenaRefreshMojo")]
        public global::System.Collections.Generic.List<int> arenaRefreshMojo { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"artifactLvupGold")]
        public int artifactLvupGold { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"autoSkillLevel")]
        public int autoSkillLevel { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"battleFightTime")]
        public int battleFightTime { get; set; }
        /// <summary>
        /// String under tag 8 that starts empty; an absent field leaves the empty string rather
        /// than null, unless code assigns null itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"bbsUrl")]
        public string bbsUrl { get; set; } = "";
        [global::ProtoBuf.ProtoMember(9, Name=@"betWinnerGold")]
        public int betWinnerGold { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"bossDeathCost")]
        public int bossDeathCost { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"bossOpenTime")]
        public int bossOpenTime { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"chatingLevel")]
        public int chatingLevel { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"contributionLvFactor")]
        public int contributionLvFactor { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"contributionVipFactor")]
        public int contributionVipFactor { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"crusadeAddCost")]
        public int crusadeAddCost { get; set; }
        /// <summary>
        /// List under tag 16; an empty list writes nothing, so reading it back yields an empty
        /// list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"crusadeCost")]
        public global::System.Collections.Generic.List<int> crusadeCost { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(17, Name=@"crusadeOpenLevel")]
        public int crusadeOpenLevel { get; set; }
        /// <summary>
        /// Same empty-string default as bbsUrl, so callers cannot tell an empty value from a
        /// missing one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name=@"customerServiceUrl")]
        public string customerServiceUrl { get; set; } = "";
        [global::ProtoBuf.ProtoMember(19, Name=@"dailyTaskOpenLevel")]
        public int dailyTaskOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(20, Name=@"decompositionOpenLevel")]
        public int decompositionOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(21, Name=@"destinyLevel")]
        public int destinyLevel { get; set; }
        [global::ProtoBuf.ProtoMember(22, Name=@"eliteInstanceDayCount")]
        public int eliteInstanceDayCount { get; set; }
        [global::ProtoBuf.ProtoMember(23, Name=@"eliteInstanceOpenLevel")]
        public int eliteInstanceOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(24, Name=@"equipLegendLevel")]
        public int equipLegendLevel { get; set; }
        [global::ProtoBuf.ProtoMember(25, Name=@"equipQualityResetMojo")]
        public global::System.Collections.Generic.List<int> equipQualityResetMojo { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(26, Name=@"equipStarLevel")]
        public int equipStarLevel { get; set; }
        [global::ProtoBuf.ProtoMember(27, Name=@"eventsOpenLevel")]
        public int eventsOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(28, Name=@"formationStartLevel")]
        public int formationStartLevel { get; set; }
        [global::ProtoBuf.ProtoMember(29, Name=@"forwardBattleMaxConWinScore")]
        public int forwardBattleMaxConWinScore { get; set; }
        [global::ProtoBuf.ProtoMember(30, Name=@"forwardBattlePowerCost")]
        public int forwardBattlePowerCost { get; set; }
        /// <summary>
        /// Int list whose element order is kept exactly as stored, the same as every other list in
        /// this record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, Name=@"forwardBetGold")]
        public global::System.Collections.Generic.List<int> forwardBetGold { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(32, Name=@"grabCostPower")]
        public int grabCostPower { get; set; }
        [global::ProtoBuf.ProtoMember(33, Name=@"grabOpenLevel")]
        public int grabOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(34, Name=@"grabProtectEndTime")]
        public int grabProtectEndTime { get; set; }
        /// <summary>
        /// grabProtectStartTime and grabProtectEndTime are independent ints; nothing in this class
        /// requires one to be smaller than the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(35, Name=@"grabProtectStartTime")]
        public int grabProtectStartTime { get; set; }
        [global::ProtoBuf.ProtoMember(36, Name=@"guildBet")]
        public global::System.Collections.Generic.List<int> guildBet { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// A float among mostly int neighbours; changing it to int would change the wire type for
        /// tag 37, so previously written data would no longer match.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, Name=@"guildBetReturnTime")]
        public float guildBetReturnTime { get; set; }
        [global::ProtoBuf.ProtoMember(38, Name=@"guildBossFightTimes")]
        public int guildBossFightTimes { get; set; }
        [global::ProtoBuf.ProtoMember(39, Name=@"guildWarMaxMember")]
        public int guildWarMaxMember { get; set; }
        /// <summary>
        /// First bool member; bools are written as varint 0 or 1 and read as false when their tag
        /// is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, Name=@"guildwarOpen")]
        public bool guildwarOpen { get; set; }
        [global::ProtoBuf.ProtoMember(41, Name=@"heroResetMojo")]
        public int heroResetMojo { get; set; }
        [global::ProtoBuf.ProtoMember(42, Name=@"heroStarLevel")]
        public int heroStarLevel { get; set; }
        [global::ProtoBuf.ProtoMember(43, Name=@"hideChatIPv6")]
        public int hideChatIPv6 { get; set; }
        [global::ProtoBuf.ProtoMember(44, Name=@"instanceElitResetItem")]
        public int instanceElitResetItem { get; set; }
        [global::ProtoBuf.ProtoMember(45, Name=@"instanceResetItemId")]
        public int instanceResetItemId { get; set; }
        [global::ProtoBuf.ProtoMember(46, Name=@"joinLeagueNeedLevel")]
        public int joinLeagueNeedLevel { get; set; }
        /// <summary>
        /// Another unpacked int list; duplicates are kept, since a List does not enforce
        /// uniqueness.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, Name=@"journeySkills")]
        public global::System.Collections.Generic.List<int> journeySkills { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(48, Name=@"loopActivity")]
        public bool loopActivity { get; set; }
        [global::ProtoBuf.ProtoMember(49, Name=@"masteryLevel")]
        public int masteryLevel { get; set; }
        [global::ProtoBuf.ProtoMember(50, Name=@"maxVipLevel")]
        public int maxVipLevel { get; set; }
        [global::ProtoBuf.ProtoMember(51, Name=@"mistyAcceptInviteCount")]
        public int mistyAcceptInviteCount { get; set; }
        [global::ProtoBuf.ProtoMember(52, Name=@"mistyInviteCount")]
        public int mistyInviteCount { get; set; }
        [global::ProtoBuf.ProtoMember(53, Name=@"mistyOpenLevel")]
        public int mistyOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(54, Name=@"mysteryMojoAddCount")]
        public int mysteryMojoAddCount { get; set; }
        /// <summary>
        /// An int list under tag 55, while mysteryMojoAddCount at tag 54 is a single int; the two
        /// are separate fields on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(55, Name=@"mysteryMojoCount")]
        public global::System.Collections.Generic.List<int> mysteryMojoCount { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(56, Name=@"mysteryShoplevel")]
        public int mysteryShoplevel { get; set; }
        [global::ProtoBuf.ProtoMember(57, Name=@"mysterySummonMojo")]
        public int mysterySummonMojo { get; set; }
        [global::ProtoBuf.ProtoMember(58, Name=@"penaltySize")]
        public int penaltySize { get; set; }
        /// <summary>
        /// Int list under tag 59, appended to in read order when decoded, like staminaItemIdList at
        /// tag 78.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, Name=@"powerItemGidList")]
        public global::System.Collections.Generic.List<int> powerItemGidList { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(60, Name=@"powerRecoverTime")]
        public int powerRecoverTime { get; set; }
        [global::ProtoBuf.ProtoMember(61, Name=@"powerShopGid")]
        public int powerShopGid { get; set; }
        [global::ProtoBuf.ProtoMember(62, Name=@"promptLevel")]
        public int promptLevel { get; set; }
        [global::ProtoBuf.ProtoMember(63, Name=@"pvpLevel")]
        public int pvpLevel { get; set; }
        /// <summary>
        /// pvpLoseXp and pvpWinXp are floats like arenaPVPHeroXp, and each is stored independently
        /// of the others.
        /// </summary>
        [global::ProtoBuf.ProtoMember(64, Name=@"pvpLoseXp")]
        public float pvpLoseXp { get; set; }
        [global::ProtoBuf.ProtoMember(65, Name=@"pvpWinXp")]
        public float pvpWinXp { get; set; }
        [global::ProtoBuf.ProtoMember(66, Name=@"raidInstanceLevel")]
        public int raidInstanceLevel { get; set; }
        [global::ProtoBuf.ProtoMember(67, Name=@"renameMojo")]
        public int renameMojo { get; set; }
        [global::ProtoBuf.ProtoMember(68, Name=@"repeatSweepOpenLevel")]
        public int repeatSweepOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(69, Name=@"retreatOpenLevel")]
        public int retreatOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(70, Name=@"rookieProtectEndLevel")]
        public int rookieProtectEndLevel { get; set; }
        [global::ProtoBuf.ProtoMember(71, Name=@"shopMaxBuyCount")]
        public int shopMaxBuyCount { get; set; }
        /// <summary>
        /// showActivity, showFeedback and showSignin are bools that read as false when their tags
        /// are missing from the data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, Name=@"showActivity")]
        public bool showActivity { get; set; }
        [global::ProtoBuf.ProtoMember(73, Name=@"showFeedback")]
        public bool showFeedback { get; set; }
        /// <summary>
        /// A string, unlike the show bools around it, so its default is the empty string rather
        /// than false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, Name=@"showHeroEffect")]
        public string showHeroEffect { get; set; } = "";
        [global::ProtoBuf.ProtoMember(75, Name=@"showSignin")]
        public bool showSignin { get; set; }
        [global::ProtoBuf.ProtoMember(76, Name=@"skillManagerLevel")]
        public int skillManagerLevel { get; set; }
        [global::ProtoBuf.ProtoMember(77, Name=@"skillResetMojo")]
        public int skillResetMojo { get; set; }
        [global::ProtoBuf.ProtoMember(78, Name=@"staminaItemIdList")]
        public global::System.Collections.Generic.List<int> staminaItemIdList { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(79, Name=@"staminaItemShopGid")]
        public int staminaItemShopGid { get; set; }
        [global::ProtoBuf.ProtoMember(80, Name=@"staminaRecoverTime")]
        public int staminaRecoverTime { get; set; }
        [global::ProtoBuf.ProtoMember(81, Name=@"sweepDefaultCount")]
        public int sweepDefaultCount { get; set; }
        [global::ProtoBuf.ProtoMember(82, Name=@"sweepItemId")]
        public int sweepItemId { get; set; }
        [global::ProtoBuf.ProtoMember(83, Name=@"sweepItemShopGid")]
        public int sweepItemShopGid { get; set; }
        [global::ProtoBuf.ProtoMember(84, Name=@"sweepOpenLevel")]
        public int sweepOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(85, Name=@"taskOpenLevel")]
        public int taskOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(86, Name=@"towerOpenLevel")]
        public int towerOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(87, Name=@"towerSweepCount")]
        public int towerSweepCount { get; set; }
        [global::ProtoBuf.ProtoMember(88, Name=@"upgradeRefresh")]
        public int upgradeRefresh { get; set; }
        /// <summary>
        /// wishingWellGoldCost and wishingWellMojoCost are separate lists; nothing keeps their
        /// lengths equal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(89, Name=@"wishingWellGoldCost")]
        public global::System.Collections.Generic.List<int> wishingWellGoldCost { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(90, Name=@"wishingWellMojoCost")]
        public global::System.Collections.Generic.List<int> wishingWellMojoCost { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// worldChatCD and worldChatCDCost take the highest tags, 91 and 92; any new member must
        /// use an unused number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(91, Name=@"worldChatCD")]
        public int worldChatCD { get; set; }
        [global::ProtoBuf.ProtoMember(92, Name=@"worldChatCDCost")]
        public int worldChatCDCost { get; set; }

        /// <summary>
        /// Store for tags this class does not declare; it stays null until protobuf-net asks for it
        /// with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
