/*
 * Acts as the root configuration message: one PBConf holds all of the config tables as protobuf
 * fields numbered 1 to 81. Most fields are repeated lists preset to empty lists, so a read leaves
 * a missing table as an empty list rather than null. The ten single-message fields have no
 * initializer and stay null unless present, while version, strExtraVersion and
 * skillEffectCompressed are plain scalars. The numbers follow the ordinal order of the property
 * names, but existing numbers must never change when a field is added.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConf")]
    public partial class PBConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only the number 1 goes on the wire, and Name affects schema naming. Renaming the
        /// property therefore keeps existing data readable, while renumbering it does not. Each
        /// PBAllianceBossConf is appended in stream order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"allianceBossConf")]
        public global::System.Collections.Generic.List<config.PBAllianceBossConf> allianceBossConf { get; set; } = new global::System.Collections.Generic.List<config.PBAllianceBossConf>();
        /// <summary>
        /// Shares the PBBossRankRewardConf element type with bossRankConf at field 16, but the two
        /// lists are separate and each is filled only from its own field number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"allianceBossRankConf")]
        public global::System.Collections.Generic.List<config.PBBossRankRewardConf> allianceBossRankConf { get; set; } = new global::System.Collections.Generic.List<config.PBBossRankRewardConf>();
        [global::ProtoBuf.ProtoMember(3, Name=@"allianceInstanceBaseConf")]
        public global::System.Collections.Generic.List<config.PBAllianceInstanceBaseConf> allianceInstanceBaseConf { get; set; } = new global::System.Collections.Generic.List<config.PBAllianceInstanceBaseConf>();
        [global::ProtoBuf.ProtoMember(4, Name=@"allianceLevelConf")]
        public global::System.Collections.Generic.List<config.PBAllianceLevelConf> allianceLevelConf { get; set; } = new global::System.Collections.Generic.List<config.PBAllianceLevelConf>();
        [global::ProtoBuf.ProtoMember(5, Name=@"allianceShopConf")]
        public global::System.Collections.Generic.List<config.PBAllianceShopConf> allianceShopConf { get; set; } = new global::System.Collections.Generic.List<config.PBAllianceShopConf>();
        /// <summary>
        /// arenaShopConfs, allianceShopConf, crusadeShopConf and mysteryShopConfs each use a
        /// distinct element type, so their entries cannot be mixed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"arenaShopConfs")]
        public global::System.Collections.Generic.List<config.PBArenaShopConf> arenaShopConfs { get; set; } = new global::System.Collections.Generic.List<config.PBArenaShopConf>();
        /// <summary>
        /// This is the first single-message field. With no initializer it is null whenever the
        /// stream lacks field 7, so readers must check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"artExpConf")]
        public config.PBArtifactExpConf artExpConf { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"artStarAttributes")]
        public global::System.Collections.Generic.List<config.PBArtifactStarAttributeConf> artStarAttributes { get; set; } = new global::System.Collections.Generic.List<config.PBArtifactStarAttributeConf>();
        /// <summary>
        /// artiFragments comes after artStarAttributes and before artifactLotteryConf because the
        /// ordering is ordinal, where uppercase letters sort before lowercase ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"artiFragments")]
        public global::System.Collections.Generic.List<config.PBArtifactFragmentConf> artiFragments { get; set; } = new global::System.Collections.Generic.List<config.PBArtifactFragmentConf>();
        [global::ProtoBuf.ProtoMember(10, Name=@"artifactLotteryConf")]
        public global::System.Collections.Generic.List<config.PBArtifactLotteryConf> artifactLotteryConf { get; set; } = new global::System.Collections.Generic.List<config.PBArtifactLotteryConf>();
        [global::ProtoBuf.ProtoMember(11, Name=@"artifacts")]
        public global::System.Collections.Generic.List<config.PBArtifactConf> artifacts { get; set; } = new global::System.Collections.Generic.List<config.PBArtifactConf>();
        /// <summary>
        /// A single PBAttrMappingConf, which stays null unless field 12 is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"attrMapping")]
        public config.PBAttrMappingConf attrMapping { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"attributeConfs")]
        public global::System.Collections.Generic.List<config.PBAttributeConf> attributeConfs { get; set; } = new global::System.Collections.Generic.List<config.PBAttributeConf>();
        [global::ProtoBuf.ProtoMember(14, Name=@"bossConf")]
        public global::System.Collections.Generic.List<config.PBBossConf> bossConf { get; set; } = new global::System.Collections.Generic.List<config.PBBossConf>();
        [global::ProtoBuf.ProtoMember(15, Name=@"bossDpsScoreConf")]
        public global::System.Collections.Generic.List<config.PBBossDpsScoreConf> bossDpsScoreConf { get; set; } = new global::System.Collections.Generic.List<config.PBBossDpsScoreConf>();
        /// <summary>
        /// Reuses PBBossRankRewardConf, the same element type as allianceBossRankConf, yet it is
        /// filled only from field 16.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"bossRankConf")]
        public global::System.Collections.Generic.List<config.PBBossRankRewardConf> bossRankConf { get; set; } = new global::System.Collections.Generic.List<config.PBBossRankRewardConf>();
        [global::ProtoBuf.ProtoMember(17, Name=@"bossScoreRewardConf")]
        public global::System.Collections.Generic.List<config.PBBossScoreRewardConf> bossScoreRewardConf { get; set; } = new global::System.Collections.Generic.List<config.PBBossScoreRewardConf>();
        /// <summary>
        /// A list of PBBuildingConf rows. Finding a row by any key needs a scan, since this class
        /// builds no index or dictionary.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name=@"buildingConf")]
        public global::System.Collections.Generic.List<config.PBBuildingConf> buildingConf { get; set; } = new global::System.Collections.Generic.List<config.PBBuildingConf>();
        [global::ProtoBuf.ProtoMember(19, Name=@"comicConf")]
        public global::System.Collections.Generic.List<config.PBComicConf> comicConf { get; set; } = new global::System.Collections.Generic.List<config.PBComicConf>();
        /// <summary>
        /// Each PBConditionsConf entry carries its own gid and its own PBCondition list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, Name=@"conditionsConf")]
        public global::System.Collections.Generic.List<config.PBConditionsConf> conditionsConf { get; set; } = new global::System.Collections.Generic.List<config.PBConditionsConf>();
        [global::ProtoBuf.ProtoMember(21, Name=@"crusadeLevelConfs")]
        public global::System.Collections.Generic.List<config.PBCrusadeLevelConf> crusadeLevelConfs { get; set; } = new global::System.Collections.Generic.List<config.PBCrusadeLevelConf>();
        [global::ProtoBuf.ProtoMember(22, Name=@"crusadeShopConf")]
        public global::System.Collections.Generic.List<config.PBCrusadeShopConf> crusadeShopConf { get; set; } = new global::System.Collections.Generic.List<config.PBCrusadeShopConf>();
        /// <summary>
        /// dailyTasks, guideTasks, newerTaskConf and tasks are four separate lists with different
        /// element types.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, Name=@"dailyTasks")]
        public global::System.Collections.Generic.List<config.PBDailyTaskConf> dailyTasks { get; set; } = new global::System.Collections.Generic.List<config.PBDailyTaskConf>();
        [global::ProtoBuf.ProtoMember(24, Name=@"danGradingConf")]
        public global::System.Collections.Generic.List<config.PBDanGradingConf> danGradingConf { get; set; } = new global::System.Collections.Generic.List<config.PBDanGradingConf>();
        [global::ProtoBuf.ProtoMember(25, Name=@"enlargeInstanceItems")]
        public global::System.Collections.Generic.List<config.PBEnlargeInstanceConf> enlargeInstanceItems { get; set; } = new global::System.Collections.Generic.List<config.PBEnlargeInstanceConf>();
        [global::ProtoBuf.ProtoMember(26, Name=@"equipConf")]
        public global::System.Collections.Generic.List<config.PBEquipConf> equipConf { get; set; } = new global::System.Collections.Generic.List<config.PBEquipConf>();
        /// <summary>
        /// Despite the plural name, this is one PBEquipEnhanceConf message rather than a list, and
        /// it stays null when field 27 is missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, Name=@"equipEnhanceConfs")]
        public config.PBEquipEnhanceConf equipEnhanceConfs { get; set; }
        [global::ProtoBuf.ProtoMember(28, Name=@"equipFragmentConfs")]
        public global::System.Collections.Generic.List<config.PBEquipFragmentConf> equipFragmentConfs { get; set; } = new global::System.Collections.Generic.List<config.PBEquipFragmentConf>();
        [global::ProtoBuf.ProtoMember(29, Name=@"equipStar")]
        public global::System.Collections.Generic.List<config.PBEquipStarConf> equipStar { get; set; } = new global::System.Collections.Generic.List<config.PBEquipStarConf>();
        [global::ProtoBuf.ProtoMember(30, Name=@"equipSuitConfs")]
        public global::System.Collections.Generic.List<config.PBEquipSuitConf> equipSuitConfs { get; set; } = new global::System.Collections.Generic.List<config.PBEquipSuitConf>();
        [global::ProtoBuf.ProtoMember(31, Name=@"flagConfs")]
        public global::System.Collections.Generic.List<config.PBFlagEffectConf> flagConfs { get; set; } = new global::System.Collections.Generic.List<config.PBFlagEffectConf>();
        /// <summary>
        /// formationComposeConf, formationConf and formationFragmentConf are three separate tables
        /// at fields 32 to 34.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, Name=@"formationComposeConf")]
        public global::System.Collections.Generic.List<config.PBFormationComposeConf> formationComposeConf { get; set; } = new global::System.Collections.Generic.List<config.PBFormationComposeConf>();
        [global::ProtoBuf.ProtoMember(33, Name=@"formationConf")]
        public global::System.Collections.Generic.List<config.PBFormationConf> formationConf { get; set; } = new global::System.Collections.Generic.List<config.PBFormationConf>();
        [global::ProtoBuf.ProtoMember(34, Name=@"formationFragmentConf")]
        public global::System.Collections.Generic.List<config.PBFormationFragmentConf> formationFragmentConf { get; set; } = new global::System.Collections.Generic.List<config.PBFormationFragmentConf>();
        [global::ProtoBuf.ProtoMember(35, Name=@"gemConf")]
        public global::System.Collections.Generic.List<config.PBGemConf> gemConf { get; set; } = new global::System.Collections.Generic.List<config.PBGemConf>();
        [global::ProtoBuf.ProtoMember(36, Name=@"gemFragmentConf")]
        public global::System.Collections.Generic.List<config.PBGemFragmentConf> gemFragmentConf { get; set; } = new global::System.Collections.Generic.List<config.PBGemFragmentConf>();
        /// <summary>
        /// A single PBGlobalConf, which is null when field 37 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, Name=@"globalConf")]
        public config.PBGlobalConf globalConf { get; set; }
        [global::ProtoBuf.ProtoMember(38, Name=@"guideConfs")]
        public global::System.Collections.Generic.List<config.PBGuideConf> guideConfs { get; set; } = new global::System.Collections.Generic.List<config.PBGuideConf>();
        [global::ProtoBuf.ProtoMember(39, Name=@"guideDetails")]
        public global::System.Collections.Generic.List<config.PBGuideDetailConf> guideDetails { get; set; } = new global::System.Collections.Generic.List<config.PBGuideDetailConf>();
        [global::ProtoBuf.ProtoMember(40, Name=@"guideTasks")]
        public global::System.Collections.Generic.List<config.PBGuideTaskConf> guideTasks { get; set; } = new global::System.Collections.Generic.List<config.PBGuideTaskConf>();
        [global::ProtoBuf.ProtoMember(41, Name=@"heroArtifactConf")]
        public global::System.Collections.Generic.List<config.PBHeroArtifactConf> heroArtifactConf { get; set; } = new global::System.Collections.Generic.List<config.PBHeroArtifactConf>();
        [global::ProtoBuf.ProtoMember(42, Name=@"heroDestinyConf")]
        public global::System.Collections.Generic.List<config.PBHeroDestinyConf> heroDestinyConf { get; set; } = new global::System.Collections.Generic.List<config.PBHeroDestinyConf>();
        [global::ProtoBuf.ProtoMember(43, Name=@"heroEquipConfs")]
        public global::System.Collections.Generic.List<config.PBHeroEquipConf> heroEquipConfs { get; set; } = new global::System.Collections.Generic.List<config.PBHeroEquipConf>();
        [global::ProtoBuf.ProtoMember(44, Name=@"heroLevelConf")]
        public global::System.Collections.Generic.List<config.PBHeroLevelConf> heroLevelConf { get; set; } = new global::System.Collections.Generic.List<config.PBHeroLevelConf>();
        /// <summary>
        /// A single PBHeroMasterConf rather than a list, so it is null unless field 45 is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, Name=@"heroMasterConf")]
        public config.PBHeroMasterConf heroMasterConf { get; set; }
        [global::ProtoBuf.ProtoMember(46, Name=@"heroRuneConf")]
        public global::System.Collections.Generic.List<config.PBHeroRuneConf> heroRuneConf { get; set; } = new global::System.Collections.Generic.List<config.PBHeroRuneConf>();
        [global::ProtoBuf.ProtoMember(47, Name=@"heroSkillConf")]
        public global::System.Collections.Generic.List<config.PBHeroSkillConf> heroSkillConf { get; set; } = new global::System.Collections.Generic.List<config.PBHeroSkillConf>();
        [global::ProtoBuf.ProtoMember(48, Name=@"iconConf")]
        public global::System.Collections.Generic.List<config.PBIconConf> iconConf { get; set; } = new global::System.Collections.Generic.List<config.PBIconConf>();
        /// <summary>
        /// The property is named initConf but typed PBUserInitConf. It is null when field 49 is
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, Name=@"initConf")]
        public config.PBUserInitConf initConf { get; set; }
        [global::ProtoBuf.ProtoMember(50, Name=@"instanceChapterMapConfs")]
        public global::System.Collections.Generic.List<config.PBInstanceChapterMapConf> instanceChapterMapConfs { get; set; } = new global::System.Collections.Generic.List<config.PBInstanceChapterMapConf>();
        /// <summary>
        /// A single PBInstanceNewConf, which is null unless field 51 is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, Name=@"instanceNewConf")]
        public config.PBInstanceNewConf instanceNewConf { get; set; }
        [global::ProtoBuf.ProtoMember(52, Name=@"items")]
        public global::System.Collections.Generic.List<config.PBItemConf> items { get; set; } = new global::System.Collections.Generic.List<config.PBItemConf>();
        [global::ProtoBuf.ProtoMember(53, Name=@"levelConf")]
        public global::System.Collections.Generic.List<config.PBUserLevelConf> levelConf { get; set; } = new global::System.Collections.Generic.List<config.PBUserLevelConf>();
        [global::ProtoBuf.ProtoMember(54, Name=@"loopRewards")]
        public global::System.Collections.Generic.List<config.PBLoopRewardConf> loopRewards { get; set; } = new global::System.Collections.Generic.List<config.PBLoopRewardConf>();
        /// <summary>
        /// mistyBaseConf, mistyLevelConf and mistyScoreConf are three separate tables at fields 55
        /// to 57, each with its own element type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(55, Name=@"mistyBaseConf")]
        public global::System.Collections.Generic.List<config.PBMistyIntanceBaseConf> mistyBaseConf { get; set; } = new global::System.Collections.Generic.List<config.PBMistyIntanceBaseConf>();
        [global::ProtoBuf.ProtoMember(56, Name=@"mistyLevelConf")]
        public global::System.Collections.Generic.List<config.PBMistyIntanceLevelConf> mistyLevelConf { get; set; } = new global::System.Collections.Generic.List<config.PBMistyIntanceLevelConf>();
        [global::ProtoBuf.ProtoMember(57, Name=@"mistyScoreConf")]
        public global::System.Collections.Generic.List<config.PBMistyScoreRewardConf> mistyScoreConf { get; set; } = new global::System.Collections.Generic.List<config.PBMistyScoreRewardConf>();
        /// <summary>
        /// Uses PBHeroSkillConf, the same element type as heroSkillConf at field 47, yet it fills a
        /// separate list from field 58.
        /// </summary>
        [global::ProtoBuf.ProtoMember(58, Name=@"monsterSkillConf")]
        public global::System.Collections.Generic.List<config.PBHeroSkillConf> monsterSkillConf { get; set; } = new global::System.Collections.Generic.List<config.PBHeroSkillConf>();
        [global::ProtoBuf.ProtoMember(59, Name=@"mysteryShopConfs")]
        public global::System.Collections.Generic.List<config.PBMysteryShopConf> mysteryShopConfs { get; set; } = new global::System.Collections.Generic.List<config.PBMysteryShopConf>();
        /// <summary>
        /// A single PBNewWarriorConf, which is null unless field 60 is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, Name=@"newWarriorConf")]
        public config.PBNewWarriorConf newWarriorConf { get; set; }
        [global::ProtoBuf.ProtoMember(61, Name=@"newerTaskConf")]
        public global::System.Collections.Generic.List<config.PBNewerTaskConf> newerTaskConf { get; set; } = new global::System.Collections.Generic.List<config.PBNewerTaskConf>();
        /// <summary>
        /// A single PBPowerRankConf, which is null when field 62 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(62, Name=@"powerRankConf")]
        public config.PBPowerRankConf powerRankConf { get; set; }
        [global::ProtoBuf.ProtoMember(63, Name=@"raidConfs")]
        public global::System.Collections.Generic.List<config.PBRaidConf> raidConfs { get; set; } = new global::System.Collections.Generic.List<config.PBRaidConf>();
        [global::ProtoBuf.ProtoMember(64, Name=@"raidTowerConf")]
        public global::System.Collections.Generic.List<config.PBRaidTowerConf> raidTowerConf { get; set; } = new global::System.Collections.Generic.List<config.PBRaidTowerConf>();
        [global::ProtoBuf.ProtoMember(65, Name=@"scenarioConfs")]
        public global::System.Collections.Generic.List<config.PBScenarioConf> scenarioConfs { get; set; } = new global::System.Collections.Generic.List<config.PBScenarioConf>();
        [global::ProtoBuf.ProtoMember(66, Name=@"scrolls")]
        public global::System.Collections.Generic.List<config.PBScrollConf> scrolls { get; set; } = new global::System.Collections.Generic.List<config.PBScrollConf>();
        [global::ProtoBuf.ProtoMember(67, Name=@"skillConf")]
        public global::System.Collections.Generic.List<config.PBSkillConf> skillConf { get; set; } = new global::System.Collections.Generic.List<config.PBSkillConf>();
        /// <summary>
        /// A plain flag that reads as false when absent. Nothing in this class reads it or changes
        /// other fields because of it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(68, Name=@"skillEffectCompressed")]
        public bool skillEffectCompressed { get; set; }
        /// <summary>
        /// skillLevelCosts and skillNewLevelCosts use different element types, PBSkillLevelCost and
        /// PBSkillNewLevelCost, so entries cannot be moved between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(69, Name=@"skillLevelCosts")]
        public global::System.Collections.Generic.List<config.PBSkillLevelCost> skillLevelCosts { get; set; } = new global::System.Collections.Generic.List<config.PBSkillLevelCost>();
        [global::ProtoBuf.ProtoMember(70, Name=@"skillNewLevelCosts")]
        public global::System.Collections.Generic.List<config.PBSkillNewLevelCost> skillNewLevelCosts { get; set; } = new global::System.Collections.Generic.List<config.PBSkillNewLevelCost>();
        [global::ProtoBuf.ProtoMember(71, Name=@"soulFragmentConf")]
        public global::System.Collections.Generic.List<config.PBSoulFragmentConf> soulFragmentConf { get; set; } = new global::System.Collections.Generic.List<config.PBSoulFragmentConf>();
        [global::ProtoBuf.ProtoMember(72, Name=@"starChestConfs")]
        public global::System.Collections.Generic.List<config.PBStarChestConf> starChestConfs { get; set; } = new global::System.Collections.Generic.List<config.PBStarChestConf>();
        /// <summary>
        /// The property name storeItems differs from its element type PBStoreConf, so trace its use
        /// by type as well as by name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, Name=@"storeItems")]
        public global::System.Collections.Generic.List<config.PBStoreConf> storeItems { get; set; } = new global::System.Collections.Generic.List<config.PBStoreConf>();
        /// <summary>
        /// A single PBConfStringExtraConf, which is null unless field 74 is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, Name=@"strExtraConf")]
        public config.PBConfStringExtraConf strExtraConf { get; set; }
        /// <summary>
        /// A separate int that reads as 0 when absent. This class does not compare it with
        /// strExtraConf or with version.
        /// </summary>
        [global::ProtoBuf.ProtoMember(75, Name=@"strExtraVersion")]
        public int strExtraVersion { get; set; }
        [global::ProtoBuf.ProtoMember(76, Name=@"tasks")]
        public global::System.Collections.Generic.List<config.PBTaskConf> tasks { get; set; } = new global::System.Collections.Generic.List<config.PBTaskConf>();
        [global::ProtoBuf.ProtoMember(77, Name=@"tavernConf")]
        public global::System.Collections.Generic.List<config.PBTavernConf> tavernConf { get; set; } = new global::System.Collections.Generic.List<config.PBTavernConf>();
        [global::ProtoBuf.ProtoMember(78, Name=@"tavernRewardConf")]
        public global::System.Collections.Generic.List<config.PBTavernRewardConf> tavernRewardConf { get; set; } = new global::System.Collections.Generic.List<config.PBTavernRewardConf>();
        [global::ProtoBuf.ProtoMember(79, Name=@"techConf")]
        public global::System.Collections.Generic.List<config.PBTechConf> techConf { get; set; } = new global::System.Collections.Generic.List<config.PBTechConf>();
        /// <summary>
        /// Reads as 0 when absent, and nothing in this class acts on its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, Name=@"version")]
        public int version { get; set; }
        /// <summary>
        /// This is the last field, number 81. A new field needs a number not used here, 82 or
        /// higher, because changing an existing number breaks reading data that was serialized
        /// earlier.
        /// </summary>
        [global::ProtoBuf.ProtoMember(81, Name=@"vipConf")]
        public global::System.Collections.Generic.List<config.PBVipConf> vipConf { get; set; } = new global::System.Collections.Generic.List<config.PBVipConf>();

        /// <summary>
        /// Holds fields whose numbers this class does not declare, so data that carries extra
        /// tables survives a read and a rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible.
        /// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
