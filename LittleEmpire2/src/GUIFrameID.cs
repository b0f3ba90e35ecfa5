/*
 * Maps integer screen ids to frame configurations and to the single frame object built for each
 * screen. The static constructor fills Dict the first time GUIFrameID is touched, and each
 * GUIFrameConf it creates at once finds its frame class by name through reflection, constructs it
 * with the id, registers its handlers with GUIMsgMgr and caches it. GetFrame(id) then returns that
 * cached object, or null when the id has no entry or its class was not found. Prefab paths and
 * class names come from a key string ("Frame/" + key and key + "Frame"), except for two
 * hand-written entries that set them directly. All class lookups share one table of every type in
 * the assembly whose simple name contains "Frame", built on the first search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;
/// <summary>
/// The static class holds the id constants, the id-to-configuration table and the lookup entry
/// point. Because it is static it has no instances, and all of its runtime state lives in Dict and
/// in the nested GUIFrameConf objects.
/// </summary>
static public class GUIFrameID
{ 
    /// <summary>
    /// The ids run from 100 to 372 with no gaps, one per line, and each is matched by a Dict.Add in
    /// the static constructor. A value must not repeat an id already in Dict: Dict.Add throws
    /// ArgumentException on a duplicate key, and inside the static constructor that surfaces as a
    /// TypeInitializationException, which leaves GUIFrameID unusable. To add a screen, add a
    /// constant here, add a matching Dict.Add line, and provide a GUIFrame subclass named key +
    /// "Frame" that has a constructor taking one int.
    /// </summary>
    public const int AccountChangePasswordFrame = 100;
    public const int AccountLoginFrame = 101;
    public const int AccountRegisterFrame = 102;
    public const int ActivationCodeFrame = 103;
    public const int ActivityFrame = 104;
    public const int ActivityMobileFeeChargeFrame = 105;
    public const int ActivityRewardFrame = 106;
    public const int ActivityVIPRewardFrame = 107;
    public const int AdventureAutoPopRewardFrame = 108;
    public const int AdventureLevelInfoFrame = 109;
    public const int AdventureRewardFrame = 110;
    public const int AdventureSweepResultFrame = 111;
    public const int AllianceAdventureFrame = 112;
    public const int AllianceAdventureMemberRankFrame = 113;
    public const int AllianceAdventurePersonRankFrame = 114;
    public const int AllianceApplyListFrame = 115;
    public const int AllianceBattleFormationFrame = 116;
    public const int AllianceBattleMapFrame = 117;
    public const int AllianceBattleMatchFrame = 118;
    public const int AllianceBattleOpponentFrame = 119;
    public const int AllianceBattleOverViewFrame = 120;
    public const int AllianceBattleReportFrame = 121;
    public const int AllianceBattleReportDetailFrame = 122;
    public const int AllianceChoosePlayerToBattleFrame = 123;
    public const int AllianceCreateFrame = 124;
    public const int AllianceDonateFrame = 125;
    public const int AllianceEntranceFrame = 126;
    public const int AllianceHostDashBoardFrame = 127;
    public const int AllianceIconChooseFrame = 128;
    public const int AllianceInformationFrame = 129;
    public const int AllianceInstanceRewardFrame = 130;
    public const int AllianceInstanceRewardApplyListFrame = 131;
    public const int AllianceListFrame = 132;
    public const int AllianceMainFrame = 133;
    public const int AllianceReportFrame = 134;
    /// <summary>
    /// The lower-case part of this name matters. The class lookup is case-sensitive, so the key
    /// "Allianceredbaglist" resolves only to a class named exactly "AllianceredbaglistFrame".
    /// </summary>
    public const int AllianceredbaglistFrame = 135;
    public const int AllianceredbagopenFrame = 136;
    public const int AllianceredbagpinFrame = 137;
    public const int AllianceredbagsentFrame = 138;
    public const int AppPraiseFrame = 139;
    public const int ArenaShopFrame = 140;
    public const int ArtifactFrame = 141;
    public const int ArtifactAdventureListFrame = 142;
    public const int ArtifactDictFrame = 143;
    public const int ArtifactEnhanceFrame = 144;
    public const int ArtifactEnhanceInfoFrame = 145;
    public const int ArtifactEnhanceSelectionFrame = 146;
    public const int ArtifactEvolveFrame = 147;
    public const int ArtifactEvolveConformFrame = 148;
    public const int ArtifactFragmentInfoFrame = 149;
    public const int ArtifactInfoFrame = 150;
    public const int ArtifactIntroFrame = 151;
    public const int ArtifactMaterialFrame = 152;
    public const int ArtifactMaterialInfoFrame = 153;
    public const int ArtifactSingleListFrame = 154;
    public const int ArtifactSynthesisFrame = 155;
    public const int ArtifactWashFrame = 156;
    public const int ArtifactWashAutoFrame = 157;
    public const int ArtifactWashCompleteFrame = 158;
    public const int ArtifactWashConfirmFrame = 159;
    public const int ArtifactWearFrame = 160;
    public const int BagFrame = 161;
    public const int Battle1V1Frame = 162;
    public const int BattleListFrame = 163;
    public const int BattleMainFrame = 164;
    public const int BattleReportFrame = 165;
    public const int BattleResultFrame = 166;
    public const int BeforeLoginFrame = 167;
    public const int BigMapFrame = 168;
    public const int BistroFrame = 169;
    public const int BistroLotteryFrame = 170;
    public const int BistroLotteryHeroFrame = 171;
    public const int BistroLotteryOneFrame = 172;
    public const int BistroLotteryTenFrame = 173;
    public const int BossInfoFrame = 174;
    public const int BuildingListFrame = 175;
    public const int BuildingMenuCreateFrame = 176;
    public const int BuildingMenuSelectFrame = 177;
    public const int BuildingSellInfoFrame = 178;
    public const int BuildingUpgradeInfoFrame = 179;
    public const int BundleDownloadFrame = 180;
    public const int BuyDiamondFrame = 181;
    public const int BuyDiamond2Frame = 182;
    public const int CastleFrame = 183;
    public const int ChangeHeadFrame = 184;
    public const int ChargeRewardFrame = 185;
    public const int CircleActivityFrame = 186;
    public const int CityMainUIFrame = 187;
    public const int ComicPlayerFrame = 188;
    public const int CommonBillboardFrame = 189;
    /// <summary>
    /// This entry's prefab path "Frame/CommonDialog" is shared with NetErrorDialogFrame (1000).
    /// Each has its own class and its own cached instance, so opening one does not reuse the
    /// other's object.
    /// </summary>
    public const int CommonDialogFrame = 190;
    public const int CommonRankFrame = 191;
    public const int CreateNameFrame = 192;
    public const int CrossPvPBattleDetailFrame = 193;
    public const int CrossPvPBetFrame = 194;
    public const int CrossPvPBetRecordFrame = 195;
    public const int CrossPvPFinalStageFrame = 196;
    public const int CrossPvPStarsFrame = 197;
    public const int CrossPvpEntryFrame = 198;
    public const int CrossPvpRankFrame = 199;
    public const int CrossPvpRewardsFrame = 200;
    public const int CrossPvpUpgradeFrame = 201;
    public const int CrusadeFrame = 202;
    public const int CrusadeBuffSelectFrame = 203;
    public const int CrusadeChallengeFrame = 204;
    public const int CrusadeConfirmFrame = 205;
    public const int CrusadeResultFrame = 206;
    public const int CrusadeRewardFrame = 207;
    public const int CrusadeSuggestFriendFrame = 208;
    public const int CrusadeSummaryFrame = 209;
    public const int CrusadeWarriorReturnFrame = 210;
    public const int DecoBuildingInfoFrame = 211;
    public const int DescriptionDialogFrame = 212;
    public const int EliteAdventureLevelInfoFrame = 213;
    public const int EliteInstanceInfoFrame = 214;
    public const int EnemyWarriorTipsFrame = 215;
    public const int EquipFrame = 216;
    public const int EquipChooseFrame = 217;
    public const int EquipDecomposeFrame = 218;
    public const int EquipDecompose2Frame = 219;
    public const int EquipEvolveConfirmFrame = 220;
    public const int EquipFragmentFrame = 221;
    public const int EquipInformationFrame = 222;
    public const int EquipInlayFrame = 223;
    public const int EquipItemInformationFrame = 224;
    public const int EquipRefineFrame = 225;
    public const int EquipSelectFrame = 226;
    public const int EquipStrengthenFrame = 227;
    public const int EquipUpgradeFrame = 228;
    public const int EventAdventrueResultFrame = 229;
    public const int EventAdventureFrame = 230;
    public const int EventAdventureDifficultyFrame = 231;
    public const int EventAdventureLevelInfoFrame = 232;
    public const int EventEntranceFrame = 233;
    public const int EventWaveResultFrame = 234;
    public const int ExpandTerrainFrame = 235;
    public const int ExpandTerrainWinFrame = 236;
    public const int ExpeditionMainFrame = 237;
    public const int ExtendFriendFrame = 238;
    public const int FateFrame = 239;
    public const int FeedbackFrame = 240;
    public const int FightAtlasInformationFrame = 241;
    /// <summary>
    /// The doubled suffix is needed because the key "FightAtlasListFrame" already ends in "Frame".
    /// The key-based constructor appends another "Frame", so the class it looks for is
    /// "FightAtlasListFrameFrame".
    /// </summary>
    public const int FightAtlasListFrameFrame = 242;
    public const int FightHeroFrame = 243;
    public const int FightHeroPrepareFrame = 244;
    public const int FindFriendFrame = 245;
    public const int FindUserFrame = 246;
    public const int FirstBuyDiamondFrame = 247;
    public const int FormationFrame = 248;
    public const int FormationSetNameFrame = 249;
    public const int FriendToWarFrame = 250;
    public const int FriendsFrame = 251;
    public const int FundFrame = 252;
    public const int GemFrame = 253;
    public const int GemAcquireStatckFrame = 254;
    public const int GemChooseFrame = 255;
    public const int GemDecomposeFrame = 256;
    public const int GemInlayFrame = 257;
    public const int GemInlayConfirmFrame = 258;
    public const int GemManFrame = 259;
    public const int GemSelectFrame = 260;
    public const int GemSynthesisFrame = 261;
    public const int GoldfingerInfoFrame = 262;
    public const int GuideTaskRewardFrame = 263;
    public const int GuildBonusPreviewFrame = 264;
    public const int GuildWelfareFrame = 265;
    public const int HarvestMenuFrame = 266;
    public const int HelpSpeedUpFrame = 267;
    public const int HeroAltarFrame = 268;
    public const int HeroAltarChooseFrame = 269;
    public const int HeroAttrDetailFrame = 270;
    public const int HeroBreakOutFrame = 271;
    public const int HeroChooseFrame = 272;
    public const int HeroEvolveConformFrame = 273;
    public const int HeroInformationFrame = 274;
    public const int HeroInheritFrame = 275;
    public const int HeroListFrame = 276;
    public const int HeroScienceUpgradeFrame = 277;
    public const int HeroSkillDescriptionFrame = 278;
    public const int HeroSkillManageFrame = 279;
    public const int HeroSoulListFrame = 280;
    public const int HeroToBattleFrame = 281;
    public const int InstanceMapFrame = 282;
    public const int ItemConfirmFrame = 283;
    public const int ItemInteractionUIFrame = 284;
    public const int JJCRankUpFrame = 285;
    public const int LanguageSelectionFrame = 286;
    public const int LoadingFrame = 287;
    public const int LoginedAccountListFrame = 288;
    public const int LootFrame = 289;
    public const int LootListFrame = 290;
    public const int LootSweepFrame = 291;
    public const int MailComposeFrame = 292;
    public const int MailUIFrame = 293;
    public const int MainUIFrame = 294;
    public const int MasterDetailFrame = 295;
    public const int MessageBoxFrame = 296;
    public const int MistyInstFriendListFrame = 297;
    public const int MistyInstHelpListFrame = 298;
    public const int MistyInstLevelInfoFrame = 299;
    public const int MistyInstQuestionFrame = 300;
    public const int MistyInstanceMainFrame = 301;
    public const int MonthCardFrame = 302;
    public const int MoviePlayerFrame = 303;
    public const int MysteryShopFrame = 304;
    public const int NetWaitUIFrame = 305;
    public const int NewFeatureFrame = 306;
    public const int NewbieGiftPreviewFrame = 307;
    public const int PlayerInfoFrame = 308;
    public const int PlayerInteractionFrame = 309;
    public const int PlayerMailContentFrame = 310;
    public const int PlayerRegisterActivityFrame = 311;
    public const int PlayerUpgradeFrame = 312;
    public const int ProgressWaitFrame = 313;
    public const int QuickLoginFrame = 314;
    public const int RankActivityRewardUIFrame = 315;
    public const int ReceiveRewardFrame = 316;
    public const int RecruitHeroFrame = 317;
    public const int RecruitSoulFrame = 318;
    public const int RecuritPreviewFrame = 319;
    public const int RedPacketGetFrame = 320;
    public const int RedPacketlistFrame = 321;
    /// <summary>
    /// Same doubled suffix as FightAtlasListFrameFrame. The key "RefineDoneFrame" yields the class
    /// name "RefineDoneFrameFrame" and the prefab "Frame/RefineDoneFrame".
    /// </summary>
    public const int RefineDoneFrameFrame = 322;
    public const int RequestListFrame = 323;
    public const int RuneFrame = 324;
    public const int RuneActiveFrame = 325;
    public const int RuneChooseFrame = 326;
    public const int RuneInfomationFrame = 327;
    public const int ScenarioFrame = 328;
    public const int ScrollShowInfoFrame = 329;
    public const int SendRedPacketFrame = 330;
    public const int ServerNoticeFrame = 331;
    public const int ServerPartyFrame = 332;
    public const int ServerSelectFrame = 333;
    public const int SettingFrame = 334;
    public const int ShopFrame = 335;
    public const int ShopCountFrame = 336;
    public const int SignRewardFrame = 337;
    public const int SkillActiveFrame = 338;
    public const int SkillLevelUpFrame = 339;
    public const int SocialDialogFrame = 340;
    public const int SoldierInformationFrame = 341;
    public const int SoldierRecruitmentFrame = 342;
    public const int SoldierUpgradeFrame = 343;
    public const int SoldierUpgradeInformationFrame = 344;
    public const int SpeakerTestFrame = 345;
    public const int SpeedUpBuildingFrame = 346;
    public const int StarChestBoardFrame = 347;
    public const int SysMailContentFrame = 348;
    public const int TalkFrame = 349;
    public const int TaskCompleteFrame = 350;
    public const int TaskListFrame = 351;
    public const int TipFrame = 352;
    public const int TowerChestPreviewUIFrame = 353;
    public const int TowerRaidLevelInfoFrame = 354;
    public const int TowerRaidUIFrame = 355;
    public const int TowerRankUIFrame = 356;
    public const int TowerSweepUIFrame = 357;
    public const int UnionBossIntelligenceFrame = 358;
    public const int UnionBossMainFrame = 359;
    public const int UnionBossResultFrame = 360;
    public const int UseCountFrame = 361;
    public const int UserCreateFrame = 362;
    public const int VersionUpdateFrame = 363;
    public const int VipInfoFrame = 364;
    public const int VisitUserMainFrame = 365;
    public const int WeixinShareFrame = 366;
    public const int WishItemInfoFrame = 367;
    public const int WorldBossMainFrame = 368;
    public const int WorldBossRankFrame = 369;
    public const int WorldBossRankRewardFrame = 370;
    public const int WorldBossResultFrame = 371;
    public const int WorldBossRewardFrame = 372;

    /// <summary>
    /// Ids from 1000 up are kept apart from the 100–372 block and are registered in manulConstruct,
    /// not in the main list. The block can therefore grow by many ids before any new value meets
    /// one of these.
    /// </summary>
    public const int NetErrorDialogFrame = 1000;
    /// <summary>
    /// Registered through CreateSP1, so unlike every other entry its prefab path has no "Frame/"
    /// prefix.
    /// </summary>
    public const int CommonDialogPanelFrame = 1001;

    /// <summary>
    /// The names the item purchase replies test: the screens that open a buy dialog for the sweep
    /// and reset items (the adventure level info) and for the stamina item where hero fragments
    /// drop (the elite level info). No registered screen is the raffle, guild, power or stamina
    /// buy dialog, so those four ids stay apart and are never active.
    /// </summary>
    public const int COMMON_ITEM_BUY_FRAME = AdventureLevelInfoFrame;
    /// <summary>
    /// Both aliases are plain copies of registered ids: COMMON_ITEM_BUY_FRAME is 109 and
    /// HERO_FRAGMENT_FRAME is 213. GetFrame with an alias returns the very same cached object as
    /// the named frame. A comparison against an alias cannot tell the two names apart.
    /// </summary>
    public const int HERO_FRAGMENT_FRAME = EliteAdventureLevelInfoFrame;
    /// <summary>
    /// The values 1002–1005 continue after the manually registered 1001, but none of them is a Dict
    /// key. GetFrame(1002), for example, takes the TryGetValue miss branch and returns null. Adding
    /// a Dict entry with one of these values would make that name resolve to a real frame.
    /// </summary>
    public const int RAFFLE_BUY_DIALOG = 1002;
    public const int TOGUILD_CONFIRM_DIALOG = 1003;
    public const int POWER_BUY_DIALOG = 1004;
    public const int STAMINA_BUY_FRAME = 1005;

    /// <summary>
    /// Maps a frame id to its configuration. It holds one entry for each of the 273 constants from
    /// 100 to 372, plus 1000 and 1001. GetFrame reads it, and because the field is public and
    /// writable, other code can add entries or replace the whole table.
    /// </summary>
    public static Dictionary<int, GUIFrameConf> Dict;
    /// <summary>
    /// The runtime runs this once, before the first access to any member of GUIFrameID. Since each
    /// GUIFrameConf builds its frame inside its own constructor, this one call creates every frame
    /// object, registers their handlers and scans the assembly. The GUIMsgMgr reached through
    /// App.Game.GUIFrameMgr therefore has to be available before anything first uses GUIFrameID.
    /// </summary>
    static GUIFrameID()
    {
        Dict = new Dictionary<int, GUIFrameConf>();
        // Frames are constructed in the order of these lines, each as soon as its Add argument is
        // evaluated. If a frame constructor throws, the exception aborts the static constructor,
        // and the entries after it are never added.
        Dict.Add(AccountChangePasswordFrame, new GUIFrameConf(AccountChangePasswordFrame, "AccountChangePassword"));
        Dict.Add(AccountLoginFrame, new GUIFrameConf(AccountLoginFrame, "AccountLogin"));
        Dict.Add(AccountRegisterFrame, new GUIFrameConf(AccountRegisterFrame, "AccountRegister"));
        Dict.Add(ActivationCodeFrame, new GUIFrameConf(ActivationCodeFrame, "ActivationCode"));
        Dict.Add(ActivityFrame, new GUIFrameConf(ActivityFrame, "Activity"));
        Dict.Add(ActivityMobileFeeChargeFrame, new GUIFrameConf(ActivityMobileFeeChargeFrame, "ActivityMobileFeeCharge"));
        Dict.Add(ActivityRewardFrame, new GUIFrameConf(ActivityRewardFrame, "ActivityReward"));
        Dict.Add(ActivityVIPRewardFrame, new GUIFrameConf(ActivityVIPRewardFrame, "ActivityVIPReward"));
        Dict.Add(AdventureAutoPopRewardFrame, new GUIFrameConf(AdventureAutoPopRewardFrame, "AdventureAutoPopReward"));
        // This configuration is also what COMMON_ITEM_BUY_FRAME resolves to, since that constant
        // has the same value, 109.
        Dict.Add(AdventureLevelInfoFrame, new GUIFrameConf(AdventureLevelInfoFrame, "AdventureLevelInfo"));
        Dict.Add(AdventureRewardFrame, new GUIFrameConf(AdventureRewardFrame, "AdventureReward"));
        Dict.Add(AdventureSweepResultFrame, new GUIFrameConf(AdventureSweepResultFrame, "AdventureSweepResult"));
        Dict.Add(AllianceAdventureFrame, new GUIFrameConf(AllianceAdventureFrame, "AllianceAdventure"));
        Dict.Add(AllianceAdventureMemberRankFrame, new GUIFrameConf(AllianceAdventureMemberRankFrame, "AllianceAdventureMemberRank"));
        Dict.Add(AllianceAdventurePersonRankFrame, new GUIFrameConf(AllianceAdventurePersonRankFrame, "AllianceAdventurePersonRank"));
        Dict.Add(AllianceApplyListFrame, new GUIFrameConf(AllianceApplyListFrame, "AllianceApplyList"));
        Dict.Add(AllianceBattleFormationFrame, new GUIFrameConf(AllianceBattleFormationFrame, "AllianceBattleFormation"));
        Dict.Add(AllianceBattleMapFrame, new GUIFrameConf(AllianceBattleMapFrame, "AllianceBattleMap"));
        Dict.Add(AllianceBattleMatchFrame, new GUIFrameConf(AllianceBattleMatchFrame, "AllianceBattleMatch"));
        Dict.Add(AllianceBattleOpponentFrame, new GUIFrameConf(AllianceBattleOpponentFrame, "AllianceBattleOpponent"));
        Dict.Add(AllianceBattleOverViewFrame, new GUIFrameConf(AllianceBattleOverViewFrame, "AllianceBattleOverView"));
        Dict.Add(AllianceBattleReportFrame, new GUIFrameConf(AllianceBattleReportFrame, "AllianceBattleReport"));
        Dict.Add(AllianceBattleReportDetailFrame, new GUIFrameConf(AllianceBattleReportDetailFrame, "AllianceBattleReportDetail"));
        Dict.Add(AllianceChoosePlayerToBattleFrame, new GUIFrameConf(AllianceChoosePlayerToBattleFrame, "AllianceChoosePlayerToBattle"));
        Dict.Add(AllianceCreateFrame, new GUIFrameConf(AllianceCreateFrame, "AllianceCreate"));
        Dict.Add(AllianceDonateFrame, new GUIFrameConf(AllianceDonateFrame, "AllianceDonate"));
        Dict.Add(AllianceEntranceFrame, new GUIFrameConf(AllianceEntranceFrame, "AllianceEntrance"));
        Dict.Add(AllianceHostDashBoardFrame, new GUIFrameConf(AllianceHostDashBoardFrame, "AllianceHostDashBoard"));
        Dict.Add(AllianceIconChooseFrame, new GUIFrameConf(AllianceIconChooseFrame, "AllianceIconChoose"));
        Dict.Add(AllianceInformationFrame, new GUIFrameConf(AllianceInformationFrame, "AllianceInformation"));
        Dict.Add(AllianceInstanceRewardFrame, new GUIFrameConf(AllianceInstanceRewardFrame, "AllianceInstanceReward"));
        Dict.Add(AllianceInstanceRewardApplyListFrame, new GUIFrameConf(AllianceInstanceRewardApplyListFrame, "AllianceInstanceRewardApplyList"));
        Dict.Add(AllianceListFrame, new GUIFrameConf(AllianceListFrame, "AllianceList"));
        Dict.Add(AllianceMainFrame, new GUIFrameConf(AllianceMainFrame, "AllianceMain"));
        Dict.Add(AllianceReportFrame, new GUIFrameConf(AllianceReportFrame, "AllianceReport"));
        Dict.Add(AllianceredbaglistFrame, new GUIFrameConf(AllianceredbaglistFrame, "Allianceredbaglist"));
        Dict.Add(AllianceredbagopenFrame, new GUIFrameConf(AllianceredbagopenFrame, "Allianceredbagopen"));
        Dict.Add(AllianceredbagpinFrame, new GUIFrameConf(AllianceredbagpinFrame, "Allianceredbagpin"));
        Dict.Add(AllianceredbagsentFrame, new GUIFrameConf(AllianceredbagsentFrame, "Allianceredbagsent"));
        Dict.Add(AppPraiseFrame, new GUIFrameConf(AppPraiseFrame, "AppPraise"));
        Dict.Add(ArenaShopFrame, new GUIFrameConf(ArenaShopFrame, "ArenaShop"));
        Dict.Add(ArtifactFrame, new GUIFrameConf(ArtifactFrame, "Artifact"));
        Dict.Add(ArtifactAdventureListFrame, new GUIFrameConf(ArtifactAdventureListFrame, "ArtifactAdventureList"));
        Dict.Add(ArtifactDictFrame, new GUIFrameConf(ArtifactDictFrame, "ArtifactDict"));
        Dict.Add(ArtifactEnhanceFrame, new GUIFrameConf(ArtifactEnhanceFrame, "ArtifactEnhance"));
        Dict.Add(ArtifactEnhanceInfoFrame, new GUIFrameConf(ArtifactEnhanceInfoFrame, "ArtifactEnhanceInfo"));
        Dict.Add(ArtifactEnhanceSelectionFrame, new GUIFrameConf(ArtifactEnhanceSelectionFrame, "ArtifactEnhanceSelection"));
        Dict.Add(ArtifactEvolveFrame, new GUIFrameConf(ArtifactEvolveFrame, "ArtifactEvolve"));
        Dict.Add(ArtifactEvolveConformFrame, new GUIFrameConf(ArtifactEvolveConformFrame, "ArtifactEvolveConform"));
        Dict.Add(ArtifactFragmentInfoFrame, new GUIFrameConf(ArtifactFragmentInfoFrame, "ArtifactFragmentInfo"));
        Dict.Add(ArtifactInfoFrame, new GUIFrameConf(ArtifactInfoFrame, "ArtifactInfo"));
        Dict.Add(ArtifactIntroFrame, new GUIFrameConf(ArtifactIntroFrame, "ArtifactIntro"));
        Dict.Add(ArtifactMaterialFrame, new GUIFrameConf(ArtifactMaterialFrame, "ArtifactMaterial"));
        Dict.Add(ArtifactMaterialInfoFrame, new GUIFrameConf(ArtifactMaterialInfoFrame, "ArtifactMaterialInfo"));
        Dict.Add(ArtifactSingleListFrame, new GUIFrameConf(ArtifactSingleListFrame, "ArtifactSingleList"));
        Dict.Add(ArtifactSynthesisFrame, new GUIFrameConf(ArtifactSynthesisFrame, "ArtifactSynthesis"));
        Dict.Add(ArtifactWashFrame, new GUIFrameConf(ArtifactWashFrame, "ArtifactWash"));
        Dict.Add(ArtifactWashAutoFrame, new GUIFrameConf(ArtifactWashAutoFrame, "ArtifactWashAuto"));
        Dict.Add(ArtifactWashCompleteFrame, new GUIFrameConf(ArtifactWashCompleteFrame, "ArtifactWashComplete"));
        Dict.Add(ArtifactWashConfirmFrame, new GUIFrameConf(ArtifactWashConfirmFrame, "ArtifactWashConfirm"));
        Dict.Add(ArtifactWearFrame, new GUIFrameConf(ArtifactWearFrame, "ArtifactWear"));
        Dict.Add(BagFrame, new GUIFrameConf(BagFrame, "Bag"));
        Dict.Add(Battle1V1Frame, new GUIFrameConf(Battle1V1Frame, "Battle1V1"));
        Dict.Add(BattleListFrame, new GUIFrameConf(BattleListFrame, "BattleList"));
        Dict.Add(BattleMainFrame, new GUIFrameConf(BattleMainFrame, "BattleMain"));
        Dict.Add(BattleReportFrame, new GUIFrameConf(BattleReportFrame, "BattleReport"));
        Dict.Add(BattleResultFrame, new GUIFrameConf(BattleResultFrame, "BattleResult"));
        Dict.Add(BeforeLoginFrame, new GUIFrameConf(BeforeLoginFrame, "BeforeLogin"));
        Dict.Add(BigMapFrame, new GUIFrameConf(BigMapFrame, "BigMap"));
        Dict.Add(BistroFrame, new GUIFrameConf(BistroFrame, "Bistro"));
        Dict.Add(BistroLotteryFrame, new GUIFrameConf(BistroLotteryFrame, "BistroLottery"));
        Dict.Add(BistroLotteryHeroFrame, new GUIFrameConf(BistroLotteryHeroFrame, "BistroLotteryHero"));
        Dict.Add(BistroLotteryOneFrame, new GUIFrameConf(BistroLotteryOneFrame, "BistroLotteryOne"));
        Dict.Add(BistroLotteryTenFrame, new GUIFrameConf(BistroLotteryTenFrame, "BistroLotteryTen"));
        Dict.Add(BossInfoFrame, new GUIFrameConf(BossInfoFrame, "BossInfo"));
        Dict.Add(BuildingListFrame, new GUIFrameConf(BuildingListFrame, "BuildingList"));
        Dict.Add(BuildingMenuCreateFrame, new GUIFrameConf(BuildingMenuCreateFrame, "BuildingMenuCreate"));
        Dict.Add(BuildingMenuSelectFrame, new GUIFrameConf(BuildingMenuSelectFrame, "BuildingMenuSelect"));
        Dict.Add(BuildingSellInfoFrame, new GUIFrameConf(BuildingSellInfoFrame, "BuildingSellInfo"));
        Dict.Add(BuildingUpgradeInfoFrame, new GUIFrameConf(BuildingUpgradeInfoFrame, "BuildingUpgradeInfo"));
        Dict.Add(BundleDownloadFrame, new GUIFrameConf(BundleDownloadFrame, "BundleDownload"));
        Dict.Add(BuyDiamondFrame, new GUIFrameConf(BuyDiamondFrame, "BuyDiamond"));
        Dict.Add(BuyDiamond2Frame, new GUIFrameConf(BuyDiamond2Frame, "BuyDiamond2"));
        Dict.Add(CastleFrame, new GUIFrameConf(CastleFrame, "Castle"));
        Dict.Add(ChangeHeadFrame, new GUIFrameConf(ChangeHeadFrame, "ChangeHead"));
        Dict.Add(ChargeRewardFrame, new GUIFrameConf(ChargeRewardFrame, "ChargeReward"));
        Dict.Add(CircleActivityFrame, new GUIFrameConf(CircleActivityFrame, "CircleActivity"));
        Dict.Add(CityMainUIFrame, new GUIFrameConf(CityMainUIFrame, "CityMainUI"));
        Dict.Add(ComicPlayerFrame, new GUIFrameConf(ComicPlayerFrame, "ComicPlayer"));
        Dict.Add(CommonBillboardFrame, new GUIFrameConf(CommonBillboardFrame, "CommonBillboard"));
        // Key "CommonDialog" gives the prefab "Frame/CommonDialog" and the class
        // "CommonDialogFrame". The same prefab is reused by the NetErrorDialogFrame entry in
        // manulConstruct, bound to a different class.
        Dict.Add(CommonDialogFrame, new GUIFrameConf(CommonDialogFrame, "CommonDialog"));
        Dict.Add(CommonRankFrame, new GUIFrameConf(CommonRankFrame, "CommonRank"));
        Dict.Add(CreateNameFrame, new GUIFrameConf(CreateNameFrame, "CreateName"));
        Dict.Add(CrossPvPBattleDetailFrame, new GUIFrameConf(CrossPvPBattleDetailFrame, "CrossPvPBattleDetail"));
        Dict.Add(CrossPvPBetFrame, new GUIFrameConf(CrossPvPBetFrame, "CrossPvPBet"));
        Dict.Add(CrossPvPBetRecordFrame, new GUIFrameConf(CrossPvPBetRecordFrame, "CrossPvPBetRecord"));
        Dict.Add(CrossPvPFinalStageFrame, new GUIFrameConf(CrossPvPFinalStageFrame, "CrossPvPFinalStage"));
        Dict.Add(CrossPvPStarsFrame, new GUIFrameConf(CrossPvPStarsFrame, "CrossPvPStars"));
        Dict.Add(CrossPvpEntryFrame, new GUIFrameConf(CrossPvpEntryFrame, "CrossPvpEntry"));
        Dict.Add(CrossPvpRankFrame, new GUIFrameConf(CrossPvpRankFrame, "CrossPvpRank"));
        Dict.Add(CrossPvpRewardsFrame, new GUIFrameConf(CrossPvpRewardsFrame, "CrossPvpRewards"));
        Dict.Add(CrossPvpUpgradeFrame, new GUIFrameConf(CrossPvpUpgradeFrame, "CrossPvpUpgrade"));
        Dict.Add(CrusadeFrame, new GUIFrameConf(CrusadeFrame, "Crusade"));
        Dict.Add(CrusadeBuffSelectFrame, new GUIFrameConf(CrusadeBuffSelectFrame, "CrusadeBuffSelect"));
        Dict.Add(CrusadeChallengeFrame, new GUIFrameConf(CrusadeChallengeFrame, "CrusadeChallenge"));
        Dict.Add(CrusadeConfirmFrame, new GUIFrameConf(CrusadeConfirmFrame, "CrusadeConfirm"));
        Dict.Add(CrusadeResultFrame, new GUIFrameConf(CrusadeResultFrame, "CrusadeResult"));
        Dict.Add(CrusadeRewardFrame, new GUIFrameConf(CrusadeRewardFrame, "CrusadeReward"));
        Dict.Add(CrusadeSuggestFriendFrame, new GUIFrameConf(CrusadeSuggestFriendFrame, "CrusadeSuggestFriend"));
        Dict.Add(CrusadeSummaryFrame, new GUIFrameConf(CrusadeSummaryFrame, "CrusadeSummary"));
        Dict.Add(CrusadeWarriorReturnFrame, new GUIFrameConf(CrusadeWarriorReturnFrame, "CrusadeWarriorReturn"));
        Dict.Add(DecoBuildingInfoFrame, new GUIFrameConf(DecoBuildingInfoFrame, "DecoBuildingInfo"));
        Dict.Add(DescriptionDialogFrame, new GUIFrameConf(DescriptionDialogFrame, "DescriptionDialog"));
        // HERO_FRAGMENT_FRAME has this same value, 213, so it resolves to this entry's
        // configuration and frame.
        Dict.Add(EliteAdventureLevelInfoFrame, new GUIFrameConf(EliteAdventureLevelInfoFrame, "EliteAdventureLevelInfo"));
        Dict.Add(EliteInstanceInfoFrame, new GUIFrameConf(EliteInstanceInfoFrame, "EliteInstanceInfo"));
        Dict.Add(EnemyWarriorTipsFrame, new GUIFrameConf(EnemyWarriorTipsFrame, "EnemyWarriorTips"));
        Dict.Add(EquipFrame, new GUIFrameConf(EquipFrame, "Equip"));
        Dict.Add(EquipChooseFrame, new GUIFrameConf(EquipChooseFrame, "EquipChoose"));
        Dict.Add(EquipDecomposeFrame, new GUIFrameConf(EquipDecomposeFrame, "EquipDecompose"));
        Dict.Add(EquipDecompose2Frame, new GUIFrameConf(EquipDecompose2Frame, "EquipDecompose2"));
        Dict.Add(EquipEvolveConfirmFrame, new GUIFrameConf(EquipEvolveConfirmFrame, "EquipEvolveConfirm"));
        Dict.Add(EquipFragmentFrame, new GUIFrameConf(EquipFragmentFrame, "EquipFragment"));
        Dict.Add(EquipInformationFrame, new GUIFrameConf(EquipInformationFrame, "EquipInformation"));
        Dict.Add(EquipInlayFrame, new GUIFrameConf(EquipInlayFrame, "EquipInlay"));
        Dict.Add(EquipItemInformationFrame, new GUIFrameConf(EquipItemInformationFrame, "EquipItemInformation"));
        Dict.Add(EquipRefineFrame, new GUIFrameConf(EquipRefineFrame, "EquipRefine"));
        Dict.Add(EquipSelectFrame, new GUIFrameConf(EquipSelectFrame, "EquipSelect"));
        Dict.Add(EquipStrengthenFrame, new GUIFrameConf(EquipStrengthenFrame, "EquipStrengthen"));
        Dict.Add(EquipUpgradeFrame, new GUIFrameConf(EquipUpgradeFrame, "EquipUpgrade"));
        Dict.Add(EventAdventrueResultFrame, new GUIFrameConf(EventAdventrueResultFrame, "EventAdventrueResult"));
        Dict.Add(EventAdventureFrame, new GUIFrameConf(EventAdventureFrame, "EventAdventure"));
        Dict.Add(EventAdventureDifficultyFrame, new GUIFrameConf(EventAdventureDifficultyFrame, "EventAdventureDifficulty"));
        Dict.Add(EventAdventureLevelInfoFrame, new GUIFrameConf(EventAdventureLevelInfoFrame, "EventAdventureLevelInfo"));
        Dict.Add(EventEntranceFrame, new GUIFrameConf(EventEntranceFrame, "EventEntrance"));
        Dict.Add(EventWaveResultFrame, new GUIFrameConf(EventWaveResultFrame, "EventWaveResult"));
        Dict.Add(ExpandTerrainFrame, new GUIFrameConf(ExpandTerrainFrame, "ExpandTerrain"));
        Dict.Add(ExpandTerrainWinFrame, new GUIFrameConf(ExpandTerrainWinFrame, "ExpandTerrainWin"));
        Dict.Add(ExpeditionMainFrame, new GUIFrameConf(ExpeditionMainFrame, "ExpeditionMain"));
        Dict.Add(ExtendFriendFrame, new GUIFrameConf(ExtendFriendFrame, "ExtendFriend"));
        Dict.Add(FateFrame, new GUIFrameConf(FateFrame, "Fate"));
        Dict.Add(FeedbackFrame, new GUIFrameConf(FeedbackFrame, "Feedback"));
        Dict.Add(FightAtlasInformationFrame, new GUIFrameConf(FightAtlasInformationFrame, "FightAtlasInformation"));
        // Worked example: keyName "FightAtlasListFrame" gives Prefabname
        // "Frame/FightAtlasListFrame" and TypeName "FightAtlasListFrameFrame", which the type
        // table must contain for a frame to be created.
        Dict.Add(FightAtlasListFrameFrame, new GUIFrameConf(FightAtlasListFrameFrame, "FightAtlasListFrame"));
        Dict.Add(FightHeroFrame, new GUIFrameConf(FightHeroFrame, "FightHero"));
        Dict.Add(FightHeroPrepareFrame, new GUIFrameConf(FightHeroPrepareFrame, "FightHeroPrepare"));
        Dict.Add(FindFriendFrame, new GUIFrameConf(FindFriendFrame, "FindFriend"));
        Dict.Add(FindUserFrame, new GUIFrameConf(FindUserFrame, "FindUser"));
        Dict.Add(FirstBuyDiamondFrame, new GUIFrameConf(FirstBuyDiamondFrame, "FirstBuyDiamond"));
        Dict.Add(FormationFrame, new GUIFrameConf(FormationFrame, "Formation"));
        Dict.Add(FormationSetNameFrame, new GUIFrameConf(FormationSetNameFrame, "FormationSetName"));
        Dict.Add(FriendToWarFrame, new GUIFrameConf(FriendToWarFrame, "FriendToWar"));
        Dict.Add(FriendsFrame, new GUIFrameConf(FriendsFrame, "Friends"));
        Dict.Add(FundFrame, new GUIFrameConf(FundFrame, "Fund"));
        Dict.Add(GemFrame, new GUIFrameConf(GemFrame, "Gem"));
        Dict.Add(GemAcquireStatckFrame, new GUIFrameConf(GemAcquireStatckFrame, "GemAcquireStatck"));
        Dict.Add(GemChooseFrame, new GUIFrameConf(GemChooseFrame, "GemChoose"));
        Dict.Add(GemDecomposeFrame, new GUIFrameConf(GemDecomposeFrame, "GemDecompose"));
        Dict.Add(GemInlayFrame, new GUIFrameConf(GemInlayFrame, "GemInlay"));
        Dict.Add(GemInlayConfirmFrame, new GUIFrameConf(GemInlayConfirmFrame, "GemInlayConfirm"));
        Dict.Add(GemManFrame, new GUIFrameConf(GemManFrame, "GemMan"));
        Dict.Add(GemSelectFrame, new GUIFrameConf(GemSelectFrame, "GemSelect"));
        Dict.Add(GemSynthesisFrame, new GUIFrameConf(GemSynthesisFrame, "GemSynthesis"));
        Dict.Add(GoldfingerInfoFrame, new GUIFrameConf(GoldfingerInfoFrame, "GoldfingerInfo"));
        Dict.Add(GuideTaskRewardFrame, new GUIFrameConf(GuideTaskRewardFrame, "GuideTaskReward"));
        Dict.Add(GuildBonusPreviewFrame, new GUIFrameConf(GuildBonusPreviewFrame, "GuildBonusPreview"));
        Dict.Add(GuildWelfareFrame, new GUIFrameConf(GuildWelfareFrame, "GuildWelfare"));
        Dict.Add(HarvestMenuFrame, new GUIFrameConf(HarvestMenuFrame, "HarvestMenu"));
        Dict.Add(HelpSpeedUpFrame, new GUIFrameConf(HelpSpeedUpFrame, "HelpSpeedUp"));
        Dict.Add(HeroAltarFrame, new GUIFrameConf(HeroAltarFrame, "HeroAltar"));
        Dict.Add(HeroAltarChooseFrame, new GUIFrameConf(HeroAltarChooseFrame, "HeroAltarChoose"));
        Dict.Add(HeroAttrDetailFrame, new GUIFrameConf(HeroAttrDetailFrame, "HeroAttrDetail"));
        Dict.Add(HeroBreakOutFrame, new GUIFrameConf(HeroBreakOutFrame, "HeroBreakOut"));
        Dict.Add(HeroChooseFrame, new GUIFrameConf(HeroChooseFrame, "HeroChoose"));
        Dict.Add(HeroEvolveConformFrame, new GUIFrameConf(HeroEvolveConformFrame, "HeroEvolveConform"));
        Dict.Add(HeroInformationFrame, new GUIFrameConf(HeroInformationFrame, "HeroInformation"));
        Dict.Add(HeroInheritFrame, new GUIFrameConf(HeroInheritFrame, "HeroInherit"));
        Dict.Add(HeroListFrame, new GUIFrameConf(HeroListFrame, "HeroList"));
        Dict.Add(HeroScienceUpgradeFrame, new GUIFrameConf(HeroScienceUpgradeFrame, "HeroScienceUpgrade"));
        Dict.Add(HeroSkillDescriptionFrame, new GUIFrameConf(HeroSkillDescriptionFrame, "HeroSkillDescription"));
        Dict.Add(HeroSkillManageFrame, new GUIFrameConf(HeroSkillManageFrame, "HeroSkillManage"));
        Dict.Add(HeroSoulListFrame, new GUIFrameConf(HeroSoulListFrame, "HeroSoulList"));
        Dict.Add(HeroToBattleFrame, new GUIFrameConf(HeroToBattleFrame, "HeroToBattle"));
        Dict.Add(InstanceMapFrame, new GUIFrameConf(InstanceMapFrame, "InstanceMap"));
        Dict.Add(ItemConfirmFrame, new GUIFrameConf(ItemConfirmFrame, "ItemConfirm"));
        Dict.Add(ItemInteractionUIFrame, new GUIFrameConf(ItemInteractionUIFrame, "ItemInteractionUI"));
        Dict.Add(JJCRankUpFrame, new GUIFrameConf(JJCRankUpFrame, "JJCRankUp"));
        Dict.Add(LanguageSelectionFrame, new GUIFrameConf(LanguageSelectionFrame, "LanguageSelection"));
        Dict.Add(LoadingFrame, new GUIFrameConf(LoadingFrame, "Loading"));
        Dict.Add(LoginedAccountListFrame, new GUIFrameConf(LoginedAccountListFrame, "LoginedAccountList"));
        Dict.Add(LootFrame, new GUIFrameConf(LootFrame, "Loot"));
        Dict.Add(LootListFrame, new GUIFrameConf(LootListFrame, "LootList"));
        Dict.Add(LootSweepFrame, new GUIFrameConf(LootSweepFrame, "LootSweep"));
        Dict.Add(MailComposeFrame, new GUIFrameConf(MailComposeFrame, "MailCompose"));
        Dict.Add(MailUIFrame, new GUIFrameConf(MailUIFrame, "MailUI"));
        Dict.Add(MainUIFrame, new GUIFrameConf(MainUIFrame, "MainUI"));
        Dict.Add(MasterDetailFrame, new GUIFrameConf(MasterDetailFrame, "MasterDetail"));
        Dict.Add(MessageBoxFrame, new GUIFrameConf(MessageBoxFrame, "MessageBox"));
        Dict.Add(MistyInstFriendListFrame, new GUIFrameConf(MistyInstFriendListFrame, "MistyInstFriendList"));
        Dict.Add(MistyInstHelpListFrame, new GUIFrameConf(MistyInstHelpListFrame, "MistyInstHelpList"));
        Dict.Add(MistyInstLevelInfoFrame, new GUIFrameConf(MistyInstLevelInfoFrame, "MistyInstLevelInfo"));
        Dict.Add(MistyInstQuestionFrame, new GUIFrameConf(MistyInstQuestionFrame, "MistyInstQuestion"));
        Dict.Add(MistyInstanceMainFrame, new GUIFrameConf(MistyInstanceMainFrame, "MistyInstanceMain"));
        Dict.Add(MonthCardFrame, new GUIFrameConf(MonthCardFrame, "MonthCard"));
        Dict.Add(MoviePlayerFrame, new GUIFrameConf(MoviePlayerFrame, "MoviePlayer"));
        Dict.Add(MysteryShopFrame, new GUIFrameConf(MysteryShopFrame, "MysteryShop"));
        Dict.Add(NetWaitUIFrame, new GUIFrameConf(NetWaitUIFrame, "NetWaitUI"));
        Dict.Add(NewFeatureFrame, new GUIFrameConf(NewFeatureFrame, "NewFeature"));
        Dict.Add(NewbieGiftPreviewFrame, new GUIFrameConf(NewbieGiftPreviewFrame, "NewbieGiftPreview"));
        Dict.Add(PlayerInfoFrame, new GUIFrameConf(PlayerInfoFrame, "PlayerInfo"));
        Dict.Add(PlayerInteractionFrame, new GUIFrameConf(PlayerInteractionFrame, "PlayerInteraction"));
        Dict.Add(PlayerMailContentFrame, new GUIFrameConf(PlayerMailContentFrame, "PlayerMailContent"));
        Dict.Add(PlayerRegisterActivityFrame, new GUIFrameConf(PlayerRegisterActivityFrame, "PlayerRegisterActivity"));
        Dict.Add(PlayerUpgradeFrame, new GUIFrameConf(PlayerUpgradeFrame, "PlayerUpgrade"));
        Dict.Add(ProgressWaitFrame, new GUIFrameConf(ProgressWaitFrame, "ProgressWait"));
        Dict.Add(QuickLoginFrame, new GUIFrameConf(QuickLoginFrame, "QuickLogin"));
        Dict.Add(RankActivityRewardUIFrame, new GUIFrameConf(RankActivityRewardUIFrame, "RankActivityRewardUI"));
        Dict.Add(ReceiveRewardFrame, new GUIFrameConf(ReceiveRewardFrame, "ReceiveReward"));
        Dict.Add(RecruitHeroFrame, new GUIFrameConf(RecruitHeroFrame, "RecruitHero"));
        Dict.Add(RecruitSoulFrame, new GUIFrameConf(RecruitSoulFrame, "RecruitSoul"));
        Dict.Add(RecuritPreviewFrame, new GUIFrameConf(RecuritPreviewFrame, "RecuritPreview"));
        Dict.Add(RedPacketGetFrame, new GUIFrameConf(RedPacketGetFrame, "RedPacketGet"));
        Dict.Add(RedPacketlistFrame, new GUIFrameConf(RedPacketlistFrame, "RedPacketlist"));
        Dict.Add(RefineDoneFrameFrame, new GUIFrameConf(RefineDoneFrameFrame, "RefineDoneFrame"));
        Dict.Add(RequestListFrame, new GUIFrameConf(RequestListFrame, "RequestList"));
        Dict.Add(RuneFrame, new GUIFrameConf(RuneFrame, "Rune"));
        Dict.Add(RuneActiveFrame, new GUIFrameConf(RuneActiveFrame, "RuneActive"));
        Dict.Add(RuneChooseFrame, new GUIFrameConf(RuneChooseFrame, "RuneChoose"));
        Dict.Add(RuneInfomationFrame, new GUIFrameConf(RuneInfomationFrame, "RuneInfomation"));
        Dict.Add(ScenarioFrame, new GUIFrameConf(ScenarioFrame, "Scenario"));
        Dict.Add(ScrollShowInfoFrame, new GUIFrameConf(ScrollShowInfoFrame, "ScrollShowInfo"));
        Dict.Add(SendRedPacketFrame, new GUIFrameConf(SendRedPacketFrame, "SendRedPacket"));
        Dict.Add(ServerNoticeFrame, new GUIFrameConf(ServerNoticeFrame, "ServerNotice"));
        Dict.Add(ServerPartyFrame, new GUIFrameConf(ServerPartyFrame, "ServerParty"));
        Dict.Add(ServerSelectFrame, new GUIFrameConf(ServerSelectFrame, "ServerSelect"));
        Dict.Add(SettingFrame, new GUIFrameConf(SettingFrame, "Setting"));
        Dict.Add(ShopFrame, new GUIFrameConf(ShopFrame, "Shop"));
        Dict.Add(ShopCountFrame, new GUIFrameConf(ShopCountFrame, "ShopCount"));
        Dict.Add(SignRewardFrame, new GUIFrameConf(SignRewardFrame, "SignReward"));
        Dict.Add(SkillActiveFrame, new GUIFrameConf(SkillActiveFrame, "SkillActive"));
        Dict.Add(SkillLevelUpFrame, new GUIFrameConf(SkillLevelUpFrame, "SkillLevelUp"));
        Dict.Add(SocialDialogFrame, new GUIFrameConf(SocialDialogFrame, "SocialDialog"));
        Dict.Add(SoldierInformationFrame, new GUIFrameConf(SoldierInformationFrame, "SoldierInformation"));
        Dict.Add(SoldierRecruitmentFrame, new GUIFrameConf(SoldierRecruitmentFrame, "SoldierRecruitment"));
        Dict.Add(SoldierUpgradeFrame, new GUIFrameConf(SoldierUpgradeFrame, "SoldierUpgrade"));
        Dict.Add(SoldierUpgradeInformationFrame, new GUIFrameConf(SoldierUpgradeInformationFrame, "SoldierUpgradeInformation"));
        Dict.Add(SpeakerTestFrame, new GUIFrameConf(SpeakerTestFrame, "SpeakerTest"));
        Dict.Add(SpeedUpBuildingFrame, new GUIFrameConf(SpeedUpBuildingFrame, "SpeedUpBuilding"));
        Dict.Add(StarChestBoardFrame, new GUIFrameConf(StarChestBoardFrame, "StarChestBoard"));
        Dict.Add(SysMailContentFrame, new GUIFrameConf(SysMailContentFrame, "SysMailContent"));
        Dict.Add(TalkFrame, new GUIFrameConf(TalkFrame, "Talk"));
        Dict.Add(TaskCompleteFrame, new GUIFrameConf(TaskCompleteFrame, "TaskComplete"));
        Dict.Add(TaskListFrame, new GUIFrameConf(TaskListFrame, "TaskList"));
        Dict.Add(TipFrame, new GUIFrameConf(TipFrame, "Tip"));
        Dict.Add(TowerChestPreviewUIFrame, new GUIFrameConf(TowerChestPreviewUIFrame, "TowerChestPreviewUI"));
        Dict.Add(TowerRaidLevelInfoFrame, new GUIFrameConf(TowerRaidLevelInfoFrame, "TowerRaidLevelInfo"));
        Dict.Add(TowerRaidUIFrame, new GUIFrameConf(TowerRaidUIFrame, "TowerRaidUI"));
        Dict.Add(TowerRankUIFrame, new GUIFrameConf(TowerRankUIFrame, "TowerRankUI"));
        Dict.Add(TowerSweepUIFrame, new GUIFrameConf(TowerSweepUIFrame, "TowerSweepUI"));
        Dict.Add(UnionBossIntelligenceFrame, new GUIFrameConf(UnionBossIntelligenceFrame, "UnionBossIntelligence"));
        Dict.Add(UnionBossMainFrame, new GUIFrameConf(UnionBossMainFrame, "UnionBossMain"));
        Dict.Add(UnionBossResultFrame, new GUIFrameConf(UnionBossResultFrame, "UnionBossResult"));
        Dict.Add(UseCountFrame, new GUIFrameConf(UseCountFrame, "UseCount"));
        Dict.Add(UserCreateFrame, new GUIFrameConf(UserCreateFrame, "UserCreate"));
        Dict.Add(VersionUpdateFrame, new GUIFrameConf(VersionUpdateFrame, "VersionUpdate"));
        Dict.Add(VipInfoFrame, new GUIFrameConf(VipInfoFrame, "VipInfo"));
        Dict.Add(VisitUserMainFrame, new GUIFrameConf(VisitUserMainFrame, "VisitUserMain"));
        Dict.Add(WeixinShareFrame, new GUIFrameConf(WeixinShareFrame, "WeixinShare"));
        Dict.Add(WishItemInfoFrame, new GUIFrameConf(WishItemInfoFrame, "WishItemInfo"));
        Dict.Add(WorldBossMainFrame, new GUIFrameConf(WorldBossMainFrame, "WorldBossMain"));
        Dict.Add(WorldBossRankFrame, new GUIFrameConf(WorldBossRankFrame, "WorldBossRank"));
        Dict.Add(WorldBossRankRewardFrame, new GUIFrameConf(WorldBossRankRewardFrame, "WorldBossRankReward"));
        Dict.Add(WorldBossResultFrame, new GUIFrameConf(WorldBossResultFrame, "WorldBossResult"));
        Dict.Add(WorldBossRewardFrame, new GUIFrameConf(WorldBossRewardFrame, "WorldBossReward"));
        // Called last, so the two hand-written entries follow the generated ones. Their ids 1000
        // and 1001 must stay outside 100–372, or Dict.Add would throw on the duplicate key.
        manulConstruct();
    }
    /// <summary>
    /// Adds the entries whose prefab path or class name does not follow the key pattern, so the
    /// general constructor cannot describe them.
    /// </summary>
    private static void manulConstruct()
    {
        // The three-argument constructor lets this id reuse the "Frame/CommonDialog" prefab with
        // its own class, "NetErrorDialogFrame". The key constructor would have produced the prefab
        // "Frame/NetErrorDialog" instead.
        Dict.Add(NetErrorDialogFrame, new GUIFrameConf(NetErrorDialogFrame, "CommonDialog", "NetErrorDialogFrame"));
        // CreateSP1 replaces the prefixed path after construction. The final Prefabname is
        // "CommonDialogPanel", not "Frame/CommonDialogPanel", and the class is
        // "CommonDialogPanelFrame".
        Dict.Add(CommonDialogPanelFrame, GUIFrameConf.CreateSP1(CommonDialogPanelFrame, "CommonDialogPanel", "CommonDialogPanelFrame"));
    }
    /// <summary>
    /// Returns null in two cases: the id is not a Dict key, or its configuration could not find or
    /// build its class. Otherwise it returns the same cached object on every call, so state kept in
    /// a frame persists between openings.
    /// </summary>
    public static GUIFrame GetFrame(int id)
    {
        GUIFrameConf v = null;
        // On a miss, TryGetValue also leaves v null, so nothing beyond the null return needs
        // handling here.
        if (!GUIFrameID.Dict.TryGetValue(id, out v))
        {
            return null;
        }
        else
        {
            // This delegates to the configuration, which usually only returns its cached frame. It
            // retries the class lookup only when no frame was built earlier.
            return v.GetFrame();
        }
    }
    /// <summary>
    /// Ties one id to a prefab path, a class name and at most one frame instance. It builds that
    /// instance on construction and hands it back from GetFrame afterwards.
    /// </summary>
    public class GUIFrameConf
    {
        /// <summary>
        /// Stays null until a class lookup succeeds. After that it always holds the same instance,
        /// which is never replaced.
        /// </summary>
        private GUIFrame frame;
        /// <summary>
        /// Passed as the only constructor argument of the frame class, so the frame receives the id
        /// it is registered under.
        /// </summary>
        private int id;

        /// <summary>
        /// Worked example: id 101 with keyName "AccountLogin" gives Prefabname "Frame/AccountLogin"
        /// and TypeName "AccountLoginFrame".
        /// </summary>
        public GUIFrameConf(int id, string keyName)
        {
            this.id = id;
            this.Prefabname = "Frame/" + keyName;
            this.TypeName = keyName + "Frame";
            // The frame is built at once, not on first request, so creating a configuration
            // already needs the frame class and the GUIMsgMgr in place. The result is discarded
            // here and read back later through the cached field.
            this.GetFrame();
        }

        /// <summary>
        /// Used when the prefab path and class name do not come from a single key. The prefab still
        /// gets the "Frame/" prefix, while typeName is taken as the exact class name.
        /// </summary>
        public GUIFrameConf(int id, string prefabName, string typeName)
        {
            this.id = id;
            this.Prefabname = "Frame/" + prefabName;
            this.TypeName = typeName;
            this.GetFrame();
        }

        /// <summary>
        /// Creates and caches the frame on first success. Later calls return the cache without
        /// touching reflection or re-registering handlers.
        /// </summary>
        public GUIFrame GetFrame()
        {
            // The null check is what makes each configuration own exactly one frame. Without it,
            // every call would build a new instance and register its handlers again.
            if (frame == null)
            {
                var type = searchForType(TypeName);
                // A missing class is not cached as a failure, so each later call repeats the table
                // lookup. The table is built only once, though, so a class that was absent then
                // stays unfound and every call returns null.
                if (type == null)
                    return null;

                // The id is boxed into the argument array. Activator.CreateInstance then needs a
                // public constructor of the class that accepts one int, and throws
                // MissingMethodException if there is none.
                object[] args = new object[] { id };
                // The class must derive from GUIFrame for this cast to give a usable object,
                // because the following lines use it directly.
                frame = Activator.CreateInstance(type, args) as GUIFrame;
                // Handlers are registered right after construction, before the frame is stored
                // anywhere else. When this runs from the static constructor, it ties registration
                // to the first use of GUIFrameID.
                frame.RegisterHandlers(LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr);
                // The back reference is set only after the frame's constructor and
                // RegisterHandlers have run, so neither can read FrameConf. Later reads of
                // FrameConf.Prefabname see the final value, including the value CreateSP1
                // overwrites.
                frame.FrameConf = this;
            }
            // The cached instance is returned, the same one the constructor call already produced.
            return frame;
        }
        /// <summary>
        /// A single table shared by all configurations, keyed by simple type name. It is built on
        /// the first class search and never refreshed.
        /// </summary>
        private static System.Collections.Hashtable AllTypes;
        /// <summary>
        /// Resolves a class name to a Type through the shared table, building the table on first
        /// use. It returns null for any name the table does not hold.
        /// </summary>
        private Type searchForType(string name)
        {
            Type retType = null;
            // The table is built on the first search. In normal startup that is the first
            // configuration created in the static constructor.
            if (AllTypes == null)
            {
                // Only the assembly that defines the configuration's runtime type is scanned. A
                // frame class in any other assembly is never found, and its GetFrame returns null.
                Type[] typeArray = this.GetType().Assembly.GetTypes();
                AllTypes = new System.Collections.Hashtable();

                foreach (Type ty in typeArray)
                {
                    // String.Contains here is case-sensitive. The filter keeps every name
                    // containing "Frame" anywhere, including GUIFrameID and GUIFrameConf
                    // themselves, not just names ending in it.
                    if (ty.Name.Contains("Frame"))
                    {
                        // Keys are simple names without namespace, and Hashtable.Add throws
                        // ArgumentException on a duplicate key. Two classes in different
                        // namespaces that share a name containing "Frame" would therefore break
                        // this scan and, through the static constructor, GUIFrameID itself.
                        AllTypes.Add(ty.Name, ty);
                    }
                }
            }
            // The Hashtable indexer returns null for an absent key, and "as Type" keeps that null.
            // An unknown name therefore flows back to GetFrame as a null type rather than an
            // exception.
            retType = AllTypes[name] as Type;
            return retType;
        }
        /// <summary>
        /// The prefab path stored for this frame. The constructors and CreateSP1 set it; every
        /// entry except CommonDialogPanelFrame carries the "Frame/" prefix.
        /// </summary>
        public string Prefabname
        {
            get;
            private set;
        }
        /// <summary>
        /// The exact simple class name searched in the type table. It is usually key + "Frame", but
        /// set directly by the three-argument constructor.
        /// </summary>
        public string TypeName
        {
            get;
            private set;
        }

        /// <summary>
        /// Builds a configuration through the three-argument constructor, then resets Prefabname to
        /// the bare prefabName without the "Frame/" prefix.
        /// </summary>
        public static GUIFrameConf CreateSP1(int id, string prefabName, string typeName)
        {
            // The object initializer runs after the constructor body. So the frame is already
            // created, and Prefabname is briefly "Frame/" + prefabName, before this assignment
            // replaces it with prefabName.
            return new GUIFrameConf(id, prefabName, typeName) { Prefabname = prefabName };
        }
    }
}
