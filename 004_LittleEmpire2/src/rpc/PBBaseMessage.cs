#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBaseMessage")]
    public partial class PBBaseMessage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"ChatBuyColdDown")]
        public rpc.PBChatBuyColdDownMessage ChatBuyColdDown { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"action")]
        public rpc.PBBaseMessage.Action action { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"agreeInvite")]
        public rpc.PBAgreeInviteMessage agreeInvite { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"allianceAllowRequest")]
        public rpc.PBAllianceAllowRequestMessage allianceAllowRequest { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"allianceBossFight")]
        public rpc.PBAllianceBossFightMessage allianceBossFight { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"allianceBossRefresh")]
        public rpc.PBAllianceBossRefreshMessage allianceBossRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"allianceCancelRequestJoin")]
        public rpc.PBAllianceCancelRequestJoinMessage allianceCancelRequestJoin { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"allianceChangeAllianceChief")]
        public rpc.PBAllianceChangeAllianceChiefMessage allianceChangeAllianceChief { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"allianceChangeIcon")]
        public rpc.PBAllianceChangeIconMessage allianceChangeIcon { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"allianceContribute")]
        public rpc.PBAllianceContributeMessage allianceContribute { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"allianceContributeResource")]
        public rpc.PBAllianceContributeResourceMessage allianceContributeResource { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"allianceCreate")]
        public rpc.PBAllianceCreateMessage allianceCreate { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"allianceDemotion")]
        public rpc.PBAllianceDemotionMessage allianceDemotion { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"allianceDenyRequest")]
        public rpc.PBAllianceDenyRequestMessage allianceDenyRequest { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"allianceDismiss")]
        public rpc.PBAllianceDismissMessage allianceDismiss { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"allianceGet")]
        public rpc.PBAllianceGetMessage allianceGet { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"allianceGetApplicants")]
        public rpc.PBAllianceGetApplicantsMessage allianceGetApplicants { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"allianceGetDailyReward")]
        public rpc.PBAllianceGetDailyRewardMessage allianceGetDailyReward { get; set; }
        [global::ProtoBuf.ProtoMember(19, Name=@"allianceGetMails")]
        public rpc.PBAllianceGetMailsMessage allianceGetMails { get; set; }
        [global::ProtoBuf.ProtoMember(20, Name=@"allianceGetMemberPower")]
        public rpc.PBAllianceGetMemberPowerMessage allianceGetMemberPower { get; set; }
        [global::ProtoBuf.ProtoMember(21, Name=@"allianceGetRank")]
        public rpc.PBAllianceGetRankMessage allianceGetRank { get; set; }
        [global::ProtoBuf.ProtoMember(22, Name=@"allianceInstanceGetDropApps")]
        public rpc.PBAllianceInstanceGetDropApps allianceInstanceGetDropApps { get; set; }
        [global::ProtoBuf.ProtoMember(23, Name=@"allianceInstanceGetMemberRank")]
        public rpc.PBAllianceInstanceGetMemberRank allianceInstanceGetMemberRank { get; set; }
        [global::ProtoBuf.ProtoMember(24, Name=@"allianceInstanceGetTotalRank")]
        public rpc.PBAllianceInstanceGetTotalRank allianceInstanceGetTotalRank { get; set; }
        [global::ProtoBuf.ProtoMember(25, Name=@"allianceLogFetch")]
        public rpc.PBAllianceLogFetchMessage allianceLogFetch { get; set; }
        [global::ProtoBuf.ProtoMember(26, Name=@"alliancePromotion")]
        public rpc.PBAlliancePromotionMessage alliancePromotion { get; set; }
        [global::ProtoBuf.ProtoMember(27, Name=@"allianceRefresh")]
        public rpc.PBAllianceRefreshMessage allianceRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(28, Name=@"allianceRequestJoin")]
        public rpc.PBAllianceRequestJoinMessage allianceRequestJoin { get; set; }
        [global::ProtoBuf.ProtoMember(29, Name=@"allianceSearchName")]
        public rpc.PBAllianceSearchNameMessage allianceSearchName { get; set; }
        [global::ProtoBuf.ProtoMember(30, Name=@"allianceShopExchange")]
        public rpc.PBAllianceShopExchangeMessage allianceShopExchange { get; set; }
        [global::ProtoBuf.ProtoMember(31, Name=@"allianceUpdateSignature")]
        public rpc.PBAllianceUpdateSignatureMessage allianceUpdateSignature { get; set; }
        [global::ProtoBuf.ProtoMember(32, Name=@"allianceWarFight")]
        public rpc.PBAllianceWarFight allianceWarFight { get; set; }
        [global::ProtoBuf.ProtoMember(33, Name=@"allianceWarLayout")]
        public rpc.PBAllianceWarLayout allianceWarLayout { get; set; }
        [global::ProtoBuf.ProtoMember(34, Name=@"allianceWarMap")]
        public rpc.PBAllianceWarMap allianceWarMap { get; set; }
        [global::ProtoBuf.ProtoMember(35, Name=@"allianceWarMemberList")]
        public rpc.PBAllianceWarMemberList allianceWarMemberList { get; set; }
        [global::ProtoBuf.ProtoMember(36, Name=@"allianceWarReplay")]
        public rpc.PBAllianceWarReplay allianceWarReplay { get; set; }
        [global::ProtoBuf.ProtoMember(37, Name=@"allianceWarReportDetail")]
        public rpc.PBAllianceWarReportDetail allianceWarReportDetail { get; set; }
        [global::ProtoBuf.ProtoMember(38, Name=@"allianceWarReportList")]
        public rpc.PBAllianceWarReportList allianceWarReportList { get; set; }
        [global::ProtoBuf.ProtoMember(39, Name=@"allianceWarSelectPlayer")]
        public rpc.PBAllianceWarSelectPlayer allianceWarSelectPlayer { get; set; }
        [global::ProtoBuf.ProtoMember(40, Name=@"allianceWarViewPlayer")]
        public rpc.PBAllianceWarViewPlayer allianceWarViewPlayer { get; set; }
        [global::ProtoBuf.ProtoMember(41, Name=@"arenaGrabFight")]
        public rpc.PBArenaGrabFightMessage arenaGrabFight { get; set; }
        [global::ProtoBuf.ProtoMember(42, Name=@"arenaGrabFindOpps")]
        public rpc.PBArenaGrabFindOppsMessage arenaGrabFindOpps { get; set; }
        [global::ProtoBuf.ProtoMember(43, Name=@"arenaPVPFight")]
        public rpc.PBArenaPVPFightMessage arenaPVPFight { get; set; }
        [global::ProtoBuf.ProtoMember(44, Name=@"arenaShopExchange")]
        public rpc.PBArenaShopExchangeMessage arenaShopExchange { get; set; }
        [global::ProtoBuf.ProtoMember(45, Name=@"artifactDecompose")]
        public rpc.PBArtifactDecomposeMessage artifactDecompose { get; set; }
        [global::ProtoBuf.ProtoMember(46, Name=@"artifactEnhance")]
        public rpc.PBArtifactEnhanceMessage artifactEnhance { get; set; }
        [global::ProtoBuf.ProtoMember(47, Name=@"artifactLottery")]
        public rpc.PBArtifactLotteryMessage artifactLottery { get; set; }
        [global::ProtoBuf.ProtoMember(48, Name=@"artifactStarAttrRandom")]
        public rpc.PBArtifactStarAttrRandomMessage artifactStarAttrRandom { get; set; }
        [global::ProtoBuf.ProtoMember(49, Name=@"artifactStarAttrSelect")]
        public rpc.PBArtifactStarAttrSelectMessage artifactStarAttrSelect { get; set; }
        [global::ProtoBuf.ProtoMember(50, Name=@"artifactStarLevelUp")]
        public rpc.PBArtifactStarLevelUpMessage artifactStarLevelUp { get; set; }
        [global::ProtoBuf.ProtoMember(51, Name=@"buyOnSaleItem")]
        public rpc.PBOnSaleBuyMessage buyOnSaleItem { get; set; }
        [global::ProtoBuf.ProtoMember(52, Name=@"buyVipReward")]
        public rpc.PBBuyVipRewardMessage buyVipReward { get; set; }
        [global::ProtoBuf.ProtoMember(53, Name=@"changeIcon")]
        public rpc.PBChangeIconMessage changeIcon { get; set; }
        [global::ProtoBuf.ProtoMember(54, Name=@"changePassword")]
        public rpc.PBChangePasswordMessage changePassword { get; set; }
        [global::ProtoBuf.ProtoMember(55, Name=@"changeSign")]
        public rpc.PBChangeSignMessage changeSign { get; set; }
        [global::ProtoBuf.ProtoMember(56, Name=@"chargeGetReward")]
        public rpc.PBChargeGetRewardMessage chargeGetReward { get; set; }
        [global::ProtoBuf.ProtoMember(57, Name=@"chargeGetSelfInviteCode")]
        public rpc.PBChargeGetSelfInviteCodeMessage chargeGetSelfInviteCode { get; set; }
        [global::ProtoBuf.ProtoMember(58, Name=@"chargeSetInviteCode")]
        public rpc.PBChargeSetInviteCodeMessage chargeSetInviteCode { get; set; }
        [global::ProtoBuf.ProtoMember(59, Name=@"checkVersion")]
        public rpc.PBCheckVersionMessage checkVersion { get; set; }
        [global::ProtoBuf.ProtoMember(60, Name=@"clickRefreshIcon")]
        public rpc.PBClickRefreshIconMessage clickRefreshIcon { get; set; }
        [global::ProtoBuf.ProtoMember(61, Name=@"convertSoulToHero")]
        public rpc.PBConvertSoulToHeroMessage convertSoulToHero { get; set; }
        [global::ProtoBuf.ProtoMember(62, Name=@"createPaymentOrder")]
        public rpc.PBCreatePaymentOrderMessage createPaymentOrder { get; set; }
        [global::ProtoBuf.ProtoMember(63, Name=@"crusadeChangeStatus")]
        public rpc.PBCrusadeChangeStatusMessage crusadeChangeStatus { get; set; }
        [global::ProtoBuf.ProtoMember(64, Name=@"crusadeChooseOpponent")]
        public rpc.PBCrusadeChooseOpponentMessage crusadeChooseOpponent { get; set; }
        [global::ProtoBuf.ProtoMember(65, Name=@"crusadeFightNew")]
        public rpc.PBCrusadeFightNewMessage crusadeFightNew { get; set; }
        [global::ProtoBuf.ProtoMember(66, Name=@"crusadeFriend")]
        public rpc.PBCrusadeFriendMessage crusadeFriend { get; set; }
        [global::ProtoBuf.ProtoMember(67, Name=@"crusadePrepare")]
        public rpc.PBCrusadePrepareMessage crusadePrepare { get; set; }
        [global::ProtoBuf.ProtoMember(68, Name=@"crusadeReward")]
        public rpc.PBCrusadeRewardMessage crusadeReward { get; set; }
        [global::ProtoBuf.ProtoMember(69, Name=@"crusadeShopExchange")]
        public rpc.PBCrusadeShopExchangeMessage crusadeShopExchange { get; set; }
        [global::ProtoBuf.ProtoMember(70, Name=@"crusadeShopRefresh")]
        public rpc.PBCrusadeShopRefreshMessage crusadeShopRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(71, Name=@"deleteFriend")]
        public rpc.PBDeleteFriendMessage deleteFriend { get; set; }
        [global::ProtoBuf.ProtoMember(72, Name=@"destinyUpgrade")]
        public rpc.PBDestinyUpgradeMessage destinyUpgrade { get; set; }
        [global::ProtoBuf.ProtoMember(73, Name=@"enhanceHeroAllEquip")]
        public rpc.PBEnhanceHeroAllEquipMessage enhanceHeroAllEquip { get; set; }
        [global::ProtoBuf.ProtoMember(74, Name=@"enhanceHeroSkill")]
        public rpc.PBEnhanceHeroSkillMessage enhanceHeroSkill { get; set; }
        [global::ProtoBuf.ProtoMember(75, Name=@"enlargeCityFight")]
        public int enlargeCityFight { get; set; }
        [global::ProtoBuf.ProtoMember(76, Name=@"enlargeCityPrepare")]
        public int enlargeCityPrepare { get; set; }
        [global::ProtoBuf.ProtoMember(77, Name=@"enlargeFriend")]
        public rpc.PBEnlargeFriendMessage enlargeFriend { get; set; }
        [global::ProtoBuf.ProtoMember(78, Name=@"equipBreakOut")]
        public rpc.PBEquipBreakOutMessage equipBreakOut { get; set; }
        [global::ProtoBuf.ProtoMember(79, Name=@"equipDecompose")]
        public rpc.PBEquipDecomposeMessage equipDecompose { get; set; }
        [global::ProtoBuf.ProtoMember(80, Name=@"equipEnhance")]
        public rpc.PBEquipEnhanceMessage equipEnhance { get; set; }
        [global::ProtoBuf.ProtoMember(81, Name=@"equipHero")]
        public rpc.PBEquipHeroMessage equipHero { get; set; }
        [global::ProtoBuf.ProtoMember(82, Name=@"equipLegendUpgrade")]
        public rpc.PBEquipLegendUpgradeMessage equipLegendUpgrade { get; set; }
        [global::ProtoBuf.ProtoMember(83, Name=@"equipReset")]
        public rpc.PBEquipResetMessage equipReset { get; set; }
        [global::ProtoBuf.ProtoMember(84, Name=@"equipRune")]
        public rpc.PBEquipRuneMessage equipRune { get; set; }
        [global::ProtoBuf.ProtoMember(85, Name=@"equipUpgrade")]
        public rpc.PBEquipUpgradeMessage equipUpgrade { get; set; }
        [global::ProtoBuf.ProtoMember(86, Name=@"evolveHero")]
        public rpc.PBEvolveHeroMessage evolveHero { get; set; }
        [global::ProtoBuf.ProtoMember(87, Name=@"findPVPOpponent")]
        public rpc.PBFindPVPOpponentMessage findPVPOpponent { get; set; }
        [global::ProtoBuf.ProtoMember(88, Name=@"findUser")]
        public rpc.PBFindUserMessage findUser { get; set; }
        [global::ProtoBuf.ProtoMember(89, Name=@"formationEnhance")]
        public rpc.PBFormationEnhanceMessage formationEnhance { get; set; }
        [global::ProtoBuf.ProtoMember(90, Name=@"formationSynthesis")]
        public rpc.PBFormationSynthesisMessage formationSynthesis { get; set; }
        [global::ProtoBuf.ProtoMember(91, Name=@"forwardBattleBet")]
        public rpc.PBForwardBattleBetMessage forwardBattleBet { get; set; }
        [global::ProtoBuf.ProtoMember(92, Name=@"forwardBattleBetInfo")]
        public rpc.PBForwardBattleBetInfoMessage forwardBattleBetInfo { get; set; }
        [global::ProtoBuf.ProtoMember(93, Name=@"forwardBattleFight")]
        public rpc.PBForwardBattleFightMessage forwardBattleFight { get; set; }
        [global::ProtoBuf.ProtoMember(94, Name=@"forwardBattleGetUserAllBet")]
        public rpc.PBForwardBattleGetUserAllBetMessage forwardBattleGetUserAllBet { get; set; }
        [global::ProtoBuf.ProtoMember(95, Name=@"forwardBattleHall")]
        public rpc.PBForwardBattleHallMessage forwardBattleHall { get; set; }
        [global::ProtoBuf.ProtoMember(96, Name=@"forwardBattleJoin")]
        public rpc.PBForwardBattleJoinMessage forwardBattleJoin { get; set; }
        [global::ProtoBuf.ProtoMember(97, Name=@"forwardBattleLayout")]
        public rpc.PBForwardBattleLayoutMessage forwardBattleLayout { get; set; }
        [global::ProtoBuf.ProtoMember(98, Name=@"forwardBattleRank")]
        public rpc.PBForwardBattleRankMessage forwardBattleRank { get; set; }
        [global::ProtoBuf.ProtoMember(99, Name=@"forwardBattleRefresh")]
        public rpc.PBForwardBattleRefreshMessage forwardBattleRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(100, Name=@"forwardBattleVSReplay")]
        public rpc.PBForwardBattleVSReplayMessage forwardBattleVSReplay { get; set; }
        [global::ProtoBuf.ProtoMember(101, Name=@"forwardBattleVSTable")]
        public rpc.PBForwardBattleVSTableMessage forwardBattleVSTable { get; set; }
        [global::ProtoBuf.ProtoMember(102, Name=@"forwardBattleViewLayout")]
        public rpc.PBForwardBattleViewLayoutMessage forwardBattleViewLayout { get; set; }
        [global::ProtoBuf.ProtoMember(103, Name=@"friendAddBlack")]
        public rpc.PBFriendAddBlackMessage friendAddBlack { get; set; }
        [global::ProtoBuf.ProtoMember(104, Name=@"friendOptGift")]
        public rpc.PBFriendOptGiftMessage friendOptGift { get; set; }
        [global::ProtoBuf.ProtoMember(105, Name=@"friendRemBlack")]
        public rpc.PBFriendRemBlackMessage friendRemBlack { get; set; }
        [global::ProtoBuf.ProtoMember(106, Name=@"gemDecompose")]
        public rpc.PBGemDecomposeMessage gemDecompose { get; set; }
        [global::ProtoBuf.ProtoMember(107, Name=@"gemFragmentSynthesis")]
        public rpc.PBgemFragmentSynthesisMessage gemFragmentSynthesis { get; set; }
        [global::ProtoBuf.ProtoMember(108, Name=@"gemInlay")]
        public rpc.PBGemInlayMessage gemInlay { get; set; }
        [global::ProtoBuf.ProtoMember(109, Name=@"gemShopExchange")]
        public rpc.PBGemShopExchangeMessage gemShopExchange { get; set; }
        [global::ProtoBuf.ProtoMember(110, Name=@"gemShopRefresh")]
        public rpc.PBGemShopRefreshMessage gemShopRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(111, Name=@"gemSynthesis")]
        public rpc.PBGemSynthesisMessage gemSynthesis { get; set; }
        [global::ProtoBuf.ProtoMember(112, Name=@"gemUnInlay")]
        public rpc.PBGemUnInlayMessage gemUnInlay { get; set; }
        [global::ProtoBuf.ProtoMember(113, Name=@"getActivationCodeReward")]
        public rpc.PBGetActivationCodeRewardMessage getActivationCodeReward { get; set; }
        [global::ProtoBuf.ProtoMember(114, Name=@"getActivityRank")]
        public rpc.PBGetActivityRankMessage getActivityRank { get; set; }
        [global::ProtoBuf.ProtoMember(115, Name=@"getActivityReward")]
        public rpc.PBGetActivityRewardMessage getActivityReward { get; set; }
        [global::ProtoBuf.ProtoMember(116, Name=@"getDailyTaskReward")]
        public rpc.PBGetDailyTaskRewardMessage getDailyTaskReward { get; set; }
        [global::ProtoBuf.ProtoMember(117, Name=@"getFriendGift")]
        public rpc.PBGetFriendGiftMessage getFriendGift { get; set; }
        [global::ProtoBuf.ProtoMember(118, Name=@"getGuideTaskReward")]
        public rpc.PBGetGuideTaskRewardMessage getGuideTaskReward { get; set; }
        [global::ProtoBuf.ProtoMember(119, Name=@"getNewerTaskReward")]
        public rpc.PBGetNewerTaskRewardMessage getNewerTaskReward { get; set; }
        [global::ProtoBuf.ProtoMember(120, Name=@"getPVPTopRank")]
        public rpc.PBGetPVPTopRankMessage getPVPTopRank { get; set; }
        [global::ProtoBuf.ProtoMember(121, Name=@"getRaidTowerTopRank")]
        public rpc.PBGetRaidTowerTopRankMessage getRaidTowerTopRank { get; set; }
        [global::ProtoBuf.ProtoMember(122, Name=@"getRandomUser")]
        public rpc.PBGetRandomUserMessage getRandomUser { get; set; }
        [global::ProtoBuf.ProtoMember(123, Name=@"getServerList")]
        public rpc.PBGetServerListMessage getServerList { get; set; }
        [global::ProtoBuf.ProtoMember(124, Name=@"getTaskReward")]
        public rpc.PBGetTaskRewardMessage getTaskReward { get; set; }
        [global::ProtoBuf.ProtoMember(125, Name=@"heroBreakOut")]
        public rpc.PBHeroBreakOutMessage heroBreakOut { get; set; }
        [global::ProtoBuf.ProtoMember(126, Name=@"heroCanFight")]
        public rpc.PBHeroCanFightMessage heroCanFight { get; set; }
        [global::ProtoBuf.ProtoMember(127, Name=@"heroEnterFormation")]
        public rpc.PBHeroEnterFormationMessage heroEnterFormation { get; set; }
        [global::ProtoBuf.ProtoMember(128, Name=@"heroEquipFormation")]
        public rpc.PBHeroEquipFormationMessage heroEquipFormation { get; set; }
        [global::ProtoBuf.ProtoMember(129, Name=@"heroReset")]
        public rpc.PBHeroResetMessage heroReset { get; set; }
        [global::ProtoBuf.ProtoMember(130, Name=@"heroSkillReset")]
        public rpc.PBHeroSkillResetMessage heroSkillReset { get; set; }
        [global::ProtoBuf.ProtoMember(131, Name=@"heroSoldierUpgrade")]
        public rpc.PBHeroSoldierUpgradeMessage heroSoldierUpgrade { get; set; }
        [global::ProtoBuf.ProtoMember(132, Name=@"instanceFight")]
        public rpc.PBInstanceFightMessage instanceFight { get; set; }
        [global::ProtoBuf.ProtoMember(133, Name=@"instancePrepare")]
        public rpc.PBInstancePrepareMessage instancePrepare { get; set; }
        [global::ProtoBuf.ProtoMember(134, Name=@"instanceReset")]
        public rpc.PBInstanceResetMessage instanceReset { get; set; }
        [global::ProtoBuf.ProtoMember(135, Name=@"instanceSweep")]
        public rpc.PBInstanceSweepMessage instanceSweep { get; set; }
        [global::ProtoBuf.ProtoMember(136, Name=@"inviteFriend")]
        public rpc.PBInviteFriendMessage inviteFriend { get; set; }
        [global::ProtoBuf.ProtoMember(137, Name=@"itemBuy")]
        public rpc.PBItemBuyMessage itemBuy { get; set; }
        [global::ProtoBuf.ProtoMember(138, Name=@"itemSell")]
        public rpc.PBItemSellMessage itemSell { get; set; }
        [global::ProtoBuf.ProtoMember(139, Name=@"itemUse")]
        public rpc.PBItemUseMessage itemUse { get; set; }
        [global::ProtoBuf.ProtoMember(140, Name=@"layoutArmy")]
        public rpc.PBLayoutArmyMessage layoutArmy { get; set; }
        [global::ProtoBuf.ProtoMember(141, Name=@"login")]
        public rpc.PBLoginMessage login { get; set; }
        [global::ProtoBuf.ProtoMember(142, Name=@"mailOperation")]
        public rpc.PBMailOperationMessage mailOperation { get; set; }
        [global::ProtoBuf.ProtoMember(143, Name=@"mainHeroActiveSkill")]
        public rpc.PBMainHeroActiveSkillMessage mainHeroActiveSkill { get; set; }
        [global::ProtoBuf.ProtoMember(144, Name=@"mainHeroOpenSkill")]
        public rpc.PBMainHeroOpenSkillMessage mainHeroOpenSkill { get; set; }
        [global::ProtoBuf.ProtoMember(145, Name=@"markHighLight")]
        public rpc.PBMarkHighLightMessage markHighLight { get; set; }
        [global::ProtoBuf.ProtoMember(146, Name=@"mistyFight")]
        public rpc.PBMistyFightMessage mistyFight { get; set; }
        [global::ProtoBuf.ProtoMember(147, Name=@"mistyGetReward")]
        public rpc.PBMistyGetRewardMessage mistyGetReward { get; set; }
        [global::ProtoBuf.ProtoMember(148, Name=@"mistyInstanceLock")]
        public rpc.PBMistyInstanceLockMessage mistyInstanceLock { get; set; }
        [global::ProtoBuf.ProtoMember(149, Name=@"mistyInstancePassRewardInstance")]
        public rpc.PBMistyInstancePassRewardInstanceMessage mistyInstancePassRewardInstance { get; set; }
        [global::ProtoBuf.ProtoMember(150, Name=@"mistyInvite")]
        public rpc.PBMistyInviteMessage mistyInvite { get; set; }
        [global::ProtoBuf.ProtoMember(151, Name=@"mistyInviteRefresh")]
        public rpc.PBMistyInviteRefreshMessage mistyInviteRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(152, Name=@"mistyPrepare")]
        public rpc.PBMistyPrepareMessage mistyPrepare { get; set; }
        [global::ProtoBuf.ProtoMember(153, Name=@"mistyRank")]
        public rpc.PBMistyRankMessage mistyRank { get; set; }
        [global::ProtoBuf.ProtoMember(154, Name=@"mistyReset")]
        public rpc.PBMistyResetMessage mistyReset { get; set; }
        [global::ProtoBuf.ProtoMember(155, Name=@"mysteryAutoRefresh")]
        public rpc.PBMysteryAutoRefreshMessage mysteryAutoRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(156, Name=@"mysteryExchange")]
        public rpc.PBMysteryExchangeMessage mysteryExchange { get; set; }
        [global::ProtoBuf.ProtoMember(157, Name=@"mysteryRefresh")]
        public rpc.PBMysteryRefreshMessage mysteryRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(158, Name=@"mysterySummon")]
        public rpc.PBMysterySummonMessage mysterySummon { get; set; }
        [global::ProtoBuf.ProtoMember(159, Name=@"pay3PartyReceipt")]
        public rpc.PBPay3PartyReceiptMessage pay3PartyReceipt { get; set; }
        [global::ProtoBuf.ProtoMember(160, Name=@"promoteHero")]
        public rpc.PBPromoteHeroMessage promoteHero { get; set; }
        [global::ProtoBuf.ProtoMember(161, Name=@"raidInstanceFight")]
        public rpc.PBRaidInstanceFightMessage raidInstanceFight { get; set; }
        [global::ProtoBuf.ProtoMember(162, Name=@"raidInstancePrepare")]
        public rpc.PBRaidInstancePrepareMessage raidInstancePrepare { get; set; }
        [global::ProtoBuf.ProtoMember(163, Name=@"raidTowerFight")]
        public rpc.PBRaidTowerFightMessage raidTowerFight { get; set; }
        [global::ProtoBuf.ProtoMember(164, Name=@"raidTowerPrepare")]
        public rpc.PBRaidTowerPrepareMessage raidTowerPrepare { get; set; }
        [global::ProtoBuf.ProtoMember(165, Name=@"raidTowerSweep")]
        public rpc.PBRaidTowerSweepMessage raidTowerSweep { get; set; }
        [global::ProtoBuf.ProtoMember(166, Name=@"recoverAccount")]
        public rpc.PBRecoverAccountMessage recoverAccount { get; set; }
        [global::ProtoBuf.ProtoMember(167, Name=@"recruitHero")]
        public rpc.PBRecruitHeroMessage recruitHero { get; set; }
        [global::ProtoBuf.ProtoMember(168, Name=@"redEnvelopeForAllianceGetAllView")]
        public rpc.PBRedEnvelopeForAllianceGetAllViewMessage redEnvelopeForAllianceGetAllView { get; set; }
        [global::ProtoBuf.ProtoMember(169, Name=@"redEnvelopeForAllianceGetLotteryView")]
        public rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage redEnvelopeForAllianceGetLotteryView { get; set; }
        [global::ProtoBuf.ProtoMember(170, Name=@"redEnvelopeForAllianceLotteryOpen")]
        public rpc.PBRedEnvelopeForAllianceLotteryOpenMessage redEnvelopeForAllianceLotteryOpen { get; set; }
        [global::ProtoBuf.ProtoMember(171, Name=@"redEnvelopeForAllianceOpen")]
        public rpc.PBRedEnvelopeForAllianceOpenMessage redEnvelopeForAllianceOpen { get; set; }
        [global::ProtoBuf.ProtoMember(172, Name=@"redEnvelopeForAllianceSend")]
        public rpc.PBRedEnvelopeForAllianceSendMessage redEnvelopeForAllianceSend { get; set; }
        [global::ProtoBuf.ProtoMember(173, Name=@"redEnvelopeForPlayerOpen")]
        public rpc.PBRedEnvelopeForPlayerOpenMessage redEnvelopeForPlayerOpen { get; set; }
        [global::ProtoBuf.ProtoMember(174, Name=@"redEnvelopeForPlayerSend")]
        public rpc.PBRedEnvelopeForPlayerSendMessage redEnvelopeForPlayerSend { get; set; }
        [global::ProtoBuf.ProtoMember(175, Name=@"refreshActivity")]
        public rpc.PBRefreshActivityMessage refreshActivity { get; set; }
        [global::ProtoBuf.ProtoMember(176, Name=@"register")]
        public rpc.PBRegisterMessage register { get; set; }
        [global::ProtoBuf.ProtoMember(177, Name=@"registerIOSNote")]
        public rpc.PBRegisterIOSNoteMessage registerIOSNote { get; set; }
        [global::ProtoBuf.ProtoMember(178, Name=@"rejectInvite")]
        public rpc.PBRejectInviteMessage rejectInvite { get; set; }
        [global::ProtoBuf.ProtoMember(179, Name=@"resortBag")]
        public rpc.PBResortBagMessage resortBag { get; set; }
        [global::ProtoBuf.ProtoMember(180, Name=@"sacrificeHero")]
        public rpc.PBSacrificeHeroMessage sacrificeHero { get; set; }
        [global::ProtoBuf.ProtoMember(181, Name=@"selectHero")]
        public rpc.PBSelectHeroMessage selectHero { get; set; }
        [global::ProtoBuf.ProtoMember(182, Name=@"sendAllianceMail")]
        public rpc.PBSendAllianceMailMessage sendAllianceMail { get; set; }
        [global::ProtoBuf.ProtoMember(183, Name=@"sendClientError")]
        public rpc.PBSendClientErrorMessage sendClientError { get; set; }
        [global::ProtoBuf.ProtoMember(184, Name=@"sendMail")]
        public rpc.PBSendMailMessage sendMail { get; set; }
        [global::ProtoBuf.ProtoMember(185, Name=@"setEvaluationLinkResult")]
        public rpc.PBSetEvaluationLinkResultMessage setEvaluationLinkResult { get; set; }
        [global::ProtoBuf.ProtoMember(186, Name=@"setName")]
        public rpc.PBSetNameMessage setName { get; set; }
        [global::ProtoBuf.ProtoMember(187, Name=@"setNameUseMojo")]
        public rpc.PBSetNameUseMojoMessage setNameUseMojo { get; set; }
        [global::ProtoBuf.ProtoMember(188, Name=@"shopExchange")]
        public rpc.PBShopExchangeMessage shopExchange { get; set; }
        [global::ProtoBuf.ProtoMember(189, Name=@"shopRefresh")]
        public rpc.PBShopRefreshMessage shopRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(190, Name=@"starChestOpen")]
        public rpc.PBStarChestOpenMessage starChestOpen { get; set; }
        [global::ProtoBuf.ProtoMember(191, Name=@"sync")]
        public rpc.PBSyncMessage sync { get; set; }
        [global::ProtoBuf.ProtoMember(192, Name=@"synthesisArtifact")]
        public rpc.PBSynthesisArtifactMessage synthesisArtifact { get; set; }
        [global::ProtoBuf.ProtoMember(193, Name=@"synthesisEquip")]
        public rpc.PBSynthesisEquipMessage synthesisEquip { get; set; }
        [global::ProtoBuf.ProtoMember(194, Name=@"unEquipHero")]
        public rpc.PBUnEquipHeroMessage unEquipHero { get; set; }
        [global::ProtoBuf.ProtoMember(195, Name=@"useGoldenFinger")]
        public rpc.PBUseGoldenFingerMessage useGoldenFinger { get; set; }
        [global::ProtoBuf.ProtoMember(196, Name=@"useMasteryItem")]
        public rpc.PBUseMasteryItemMessage useMasteryItem { get; set; }
        [global::ProtoBuf.ProtoMember(197, Name=@"verifyUserPhoneCode")]
        public rpc.PBVerifyUserPhoneCodeMessage verifyUserPhoneCode { get; set; }
        [global::ProtoBuf.ProtoMember(198, Name=@"visitArmyLayout")]
        public rpc.PBVisitArmyLayoutMessage visitArmyLayout { get; set; }
        [global::ProtoBuf.ProtoMember(199, Name=@"visitUser")]
        public rpc.PBVisitUserMessage visitUser { get; set; }
        [global::ProtoBuf.ProtoMember(200, Name=@"wechatShare")]
        public rpc.PBWechatShareMessage wechatShare { get; set; }
        [global::ProtoBuf.ProtoMember(201, Name=@"wishShopBuyItem")]
        public rpc.PBWishShopBuyItemMessage wishShopBuyItem { get; set; }
        [global::ProtoBuf.ProtoMember(202, Name=@"wishShopGetReward")]
        public rpc.PBWishShopGetRewardMessage wishShopGetReward { get; set; }
        [global::ProtoBuf.ProtoMember(203, Name=@"wishShopRefresh")]
        public rpc.PBWishShopRefreshMessage wishShopRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(204, Name=@"wishShopSelectItem")]
        public rpc.PBWishShopSelectItemMessage wishShopSelectItem { get; set; }
        [global::ProtoBuf.ProtoMember(205, Name=@"worldBossFight")]
        public rpc.PBWorldBossFightMessage worldBossFight { get; set; }
        [global::ProtoBuf.ProtoMember(206, Name=@"worldBossPrepare")]
        public int worldBossPrepare { get; set; }
        [global::ProtoBuf.ProtoMember(207, Name=@"worldBossRefresh")]
        public rpc.PBWorldBossRefreshMessage worldBossRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(208, Name=@"worldBossReplay")]
        public rpc.PBWorldBossReplayMessage worldBossReplay { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"Action")]
        public enum Action
        {
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_BATTLE_RECORD", Value=0)] ACTION_BATTLE_RECORD = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"GATHER_REQ", Value=1)] GATHER_REQ = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_MAKE_PRIVATE_REQ", Value=2)] FRIEND_MAKE_PRIVATE_REQ = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"USER", Value=3)] USER = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"MAIL", Value=4)] MAIL = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_EQUIP_RUNE", Value=5)] PB_EQUIP_RUNE = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"CHARGE_GET_REWARD", Value=6)] CHARGE_GET_REWARD = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"CHARGE_GET_SELF_INVITE_CODE", Value=7)] CHARGE_GET_SELF_INVITE_CODE = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"CHARGE_SET_INVITE_CODE", Value=8)] CHARGE_SET_INVITE_CODE = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_GET_NEWER_TASK_REWARD", Value=9)] RPC_GET_NEWER_TASK_REWARD = 9,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_GET_ACTIVITY_REWARD", Value=10)] RPC_GET_ACTIVITY_REWARD = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_GET_GUIDE_TASK_REWARD", Value=11)] RPC_GET_GUIDE_TASK_REWARD = 11,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_GET_ACTIVITY_RANK", Value=12)] RPC_GET_ACTIVITY_RANK = 12,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_REFRESH_ACTIVITY", Value=13)] RPC_REFRESH_ACTIVITY = 13,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WECHAT_SHARE", Value=14)] RPC_WECHAT_SHARE = 14,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_VERIFY_USER_PHONE_CODE", Value=15)] RPC_VERIFY_USER_PHONE_CODE = 15,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WISH_SHOP_REFRESH", Value=16)] RPC_WISH_SHOP_REFRESH = 16,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WISH_SHOP_SELECT", Value=17)] RPC_WISH_SHOP_SELECT = 17,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WISH_SHOP_BUY", Value=18)] RPC_WISH_SHOP_BUY = 18,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WISH_SHOP_GETREWARD", Value=19)] RPC_WISH_SHOP_GETREWARD = 19,
            [global::ProtoBuf.ProtoEnum(Name=@"g_starChestOpen", Value=20)] g_starChestOpen = 20,
            [global::ProtoBuf.ProtoEnum(Name=@"g_instanceReset", Value=21)] g_instanceReset = 21,
            [global::ProtoBuf.ProtoEnum(Name=@"g_instanceSweep", Value=22)] g_instanceSweep = 22,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFriendGift", Value=23)] GetFriendGift = 23,
            [global::ProtoBuf.ProtoEnum(Name=@"GetRandomUser", Value=24)] GetRandomUser = 24,
            [global::ProtoBuf.ProtoEnum(Name=@"FriendAddBlack", Value=25)] FriendAddBlack = 25,
            [global::ProtoBuf.ProtoEnum(Name=@"FriendRemBlack", Value=26)] FriendRemBlack = 26,
            [global::ProtoBuf.ProtoEnum(Name=@"InviteFriend", Value=27)] InviteFriend = 27,
            [global::ProtoBuf.ProtoEnum(Name=@"DeleteFriend", Value=28)] DeleteFriend = 28,
            [global::ProtoBuf.ProtoEnum(Name=@"VisitUser", Value=29)] VisitUser = 29,
            [global::ProtoBuf.ProtoEnum(Name=@"AgreeInvite", Value=30)] AgreeInvite = 30,
            [global::ProtoBuf.ProtoEnum(Name=@"FriendOptGift", Value=31)] FriendOptGift = 31,
            [global::ProtoBuf.ProtoEnum(Name=@"RejectInvite", Value=32)] RejectInvite = 32,
            [global::ProtoBuf.ProtoEnum(Name=@"FindUser", Value=33)] FindUser = 33,
            [global::ProtoBuf.ProtoEnum(Name=@"EnlargeFriend", Value=34)] EnlargeFriend = 34,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeIcon", Value=35)] ChangeIcon = 35,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeSign", Value=36)] ChangeSign = 36,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_LOGIN", Value=37)] ACTION_LOGIN = 37,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_REGISTER", Value=38)] ACTION_REGISTER = 38,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_GET_SERVER_LIST", Value=39)] ACTION_GET_SERVER_LIST = 39,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_EDIT_PASSWORD", Value=40)] ACTION_EDIT_PASSWORD = 40,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_SET_NAME", Value=41)] ACTION_SET_NAME = 41,
            [global::ProtoBuf.ProtoEnum(Name=@"mojo_modify_name", Value=42)] mojo_modify_name = 42,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_SELECT_HERO", Value=43)] ACTION_SELECT_HERO = 43,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_CHECK_VERSION", Value=44)] ACTION_CHECK_VERSION = 44,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_RECOVER_ACCOUNT", Value=45)] ACTION_RECOVER_ACCOUNT = 45,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_REGISTER_IOS_NOTE", Value=46)] ACTION_REGISTER_IOS_NOTE = 46,
            [global::ProtoBuf.ProtoEnum(Name=@"RaidTowerPrepare", Value=47)] RaidTowerPrepare = 47,
            [global::ProtoBuf.ProtoEnum(Name=@"RaidTowerFight", Value=48)] RaidTowerFight = 48,
            [global::ProtoBuf.ProtoEnum(Name=@"RaidTowerSweep", Value=49)] RaidTowerSweep = 49,
            [global::ProtoBuf.ProtoEnum(Name=@"GetRaidTowerTopRank", Value=50)] GetRaidTowerTopRank = 50,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_FIND_ARENA_GRAB_OPPS", Value=51)] PB_FIND_ARENA_GRAB_OPPS = 51,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_ARENA_GRAB_FIGHT", Value=52)] PB_ARENA_GRAB_FIGHT = 52,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SYNTHESIS_ARTIFACT", Value=53)] PB_SYNTHESIS_ARTIFACT = 53,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_PREPARE", Value=54)] PB_MISTY_PREPARE = 54,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_INSTANCE_PASSREWARD_INSTANCE", Value=55)] PB_MISTY_INSTANCE_PASSREWARD_INSTANCE = 55,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_INSTANCE_LOCK", Value=56)] PB_MISTY_INSTANCE_LOCK = 56,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_FIGHT", Value=57)] PB_MISTY_FIGHT = 57,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_GET_REWARD", Value=58)] PB_MISTY_GET_REWARD = 58,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_RANK", Value=59)] PB_MISTY_RANK = 59,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_RESET", Value=60)] PB_MISTY_RESET = 60,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_INVITE", Value=61)] PB_MISTY_INVITE = 61,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_INVITE_REFRESH", Value=62)] PB_MISTY_INVITE_REFRESH = 62,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleRank", Value=63)] ForwardBattleRank = 63,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleRefresh", Value=64)] ForwardBattleRefresh = 64,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleFight", Value=65)] ForwardBattleFight = 65,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleJoin", Value=66)] ForwardBattleJoin = 66,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleVSTable", Value=67)] ForwardBattleVSTable = 67,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleVSReplay", Value=68)] ForwardBattleVSReplay = 68,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleBetInfo", Value=69)] ForwardBattleBetInfo = 69,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleBet", Value=70)] ForwardBattleBet = 70,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleHall", Value=71)] ForwardBattleHall = 71,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleLayout", Value=72)] ForwardBattleLayout = 72,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleGetUserAllBet", Value=73)] ForwardBattleGetUserAllBet = 73,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleViewLayout", Value=74)] ForwardBattleViewLayout = 74,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SEND_MAIL", Value=75)] PB_SEND_MAIL = 75,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SEND_ALLIANCE_MAIL", Value=76)] PB_SEND_ALLIANCE_MAIL = 76,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MAIL_OPERATION", Value=77)] PB_MAIL_OPERATION = 77,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_ENHANCE", Value=78)] ARTIFACT_ENHANCE = 78,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_STAR_LEVEL_UP", Value=79)] ARTIFACT_STAR_LEVEL_UP = 79,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_DECOMPOSE", Value=80)] ARTIFACT_DECOMPOSE = 80,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_STAR_ATTR_RANDOM", Value=81)] ARTIFACT_STAR_ATTR_RANDOM = 81,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_STAR_ATTR_SELECT", Value=82)] ARTIFACT_STAR_ATTR_SELECT = 82,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SEND_CLIENT_ERROR_MESSAGE", Value=83)] PB_SEND_CLIENT_ERROR_MESSAGE = 83,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_GET_PVP_TOP_REANK", Value=84)] PB_GET_PVP_TOP_REANK = 84,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_ARENA_PVP_FIGHT", Value=85)] PB_ARENA_PVP_FIGHT = 85,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_FIND_PVP_OPPONENT", Value=86)] PB_FIND_PVP_OPPONENT = 86,
            [global::ProtoBuf.ProtoEnum(Name=@"g_resortBag", Value=87)] g_resortBag = 87,
            [global::ProtoBuf.ProtoEnum(Name=@"g_itemSell", Value=88)] g_itemSell = 88,
            [global::ProtoBuf.ProtoEnum(Name=@"g_synthesisEquip", Value=89)] g_synthesisEquip = 89,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipEnhance", Value=90)] g_equipEnhance = 90,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipDecompose", Value=91)] g_equipDecompose = 91,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipUpgrade", Value=92)] g_equipUpgrade = 92,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipBreakOut", Value=93)] g_equipBreakOut = 93,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipLegendUpgrade", Value=94)] g_equipLegendUpgrade = 94,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipReset", Value=95)] g_equipReset = 95,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForPlayerSend", Value=96)] g_redEnvelopeForPlayerSend = 96,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForPlayerOpen", Value=97)] g_redEnvelopeForPlayerOpen = 97,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceSend", Value=98)] g_redEnvelopeForAllianceSend = 98,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceOpen", Value=99)] g_redEnvelopeForAllianceOpen = 99,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceLotteryOpen", Value=100)] g_redEnvelopeForAllianceLotteryOpen = 100,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceGetLotteryView", Value=101)] g_redEnvelopeForAllianceGetLotteryView = 101,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceGetAllView", Value=102)] g_redEnvelopeForAllianceGetAllView = 102,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemSynthesis", Value=103)] g_gemSynthesis = 103,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemFragmentSynthesis", Value=104)] g_gemFragmentSynthesis = 104,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemInlay", Value=105)] g_gemInlay = 105,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemUnInlay", Value=106)] g_gemUnInlay = 106,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemDecompose", Value=107)] g_gemDecompose = 107,
            [global::ProtoBuf.ProtoEnum(Name=@"g_itemBuy", Value=108)] g_itemBuy = 108,
            [global::ProtoBuf.ProtoEnum(Name=@"g_useGoldenFinger", Value=109)] g_useGoldenFinger = 109,
            [global::ProtoBuf.ProtoEnum(Name=@"g_useMasteryItem", Value=110)] g_useMasteryItem = 110,
            [global::ProtoBuf.ProtoEnum(Name=@"g_itemUse", Value=111)] g_itemUse = 111,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SYNC_MESSAGE", Value=112)] PB_SYNC_MESSAGE = 112,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MARK_HIGH_LIGHT_MESSAGE", Value=113)] PB_MARK_HIGH_LIGHT_MESSAGE = 113,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SHOP_REFRESH_MESSAGE", Value=114)] PB_SHOP_REFRESH_MESSAGE = 114,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SHOP_EXCHANGE_MESSAGE", Value=115)] PB_SHOP_EXCHANGE_MESSAGE = 115,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SET_EVALUATION_LINK_RESULT_MESSAGE", Value=116)] PB_SET_EVALUATION_LINK_RESULT_MESSAGE = 116,
            [global::ProtoBuf.ProtoEnum(Name=@"LayoutArmy", Value=117)] LayoutArmy = 117,
            [global::ProtoBuf.ProtoEnum(Name=@"ArenaPVPFight", Value=118)] ArenaPVPFight = 118,
            [global::ProtoBuf.ProtoEnum(Name=@"InstancePrepare", Value=119)] InstancePrepare = 119,
            [global::ProtoBuf.ProtoEnum(Name=@"InstanceFight", Value=120)] InstanceFight = 120,
            [global::ProtoBuf.ProtoEnum(Name=@"RaidInstancePrepare", Value=121)] RaidInstancePrepare = 121,
            [global::ProtoBuf.ProtoEnum(Name=@"RaidInstanceFight", Value=122)] RaidInstanceFight = 122,
            [global::ProtoBuf.ProtoEnum(Name=@"WorldBossFight", Value=123)] WorldBossFight = 123,
            [global::ProtoBuf.ProtoEnum(Name=@"WorldBossReplay", Value=124)] WorldBossReplay = 124,
            [global::ProtoBuf.ProtoEnum(Name=@"MysteryShopExchange", Value=125)] MysteryShopExchange = 125,
            [global::ProtoBuf.ProtoEnum(Name=@"GemShopExchange", Value=126)] GemShopExchange = 126,
            [global::ProtoBuf.ProtoEnum(Name=@"ClickRefreshIcon", Value=127)] ClickRefreshIcon = 127,
            [global::ProtoBuf.ProtoEnum(Name=@"MysteryAutoRefresh", Value=128)] MysteryAutoRefresh = 128,
            [global::ProtoBuf.ProtoEnum(Name=@"MysteryRefresh", Value=129)] MysteryRefresh = 129,
            [global::ProtoBuf.ProtoEnum(Name=@"GemShopRefresh", Value=130)] GemShopRefresh = 130,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeShopRefresh", Value=131)] CrusadeShopRefresh = 131,
            [global::ProtoBuf.ProtoEnum(Name=@"CreatePaymentOrder", Value=132)] CreatePaymentOrder = 132,
            [global::ProtoBuf.ProtoEnum(Name=@"Pay3PartyReceipt", Value=133)] Pay3PartyReceipt = 133,
            [global::ProtoBuf.ProtoEnum(Name=@"ArenaShopExchange", Value=134)] ArenaShopExchange = 134,
            [global::ProtoBuf.ProtoEnum(Name=@"AllianceShopExchange", Value=135)] AllianceShopExchange = 135,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeShopExchange", Value=136)] CrusadeShopExchange = 136,
            [global::ProtoBuf.ProtoEnum(Name=@"GetActivityReward", Value=137)] GetActivityReward = 137,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyVipReward", Value=138)] BuyVipReward = 138,
            [global::ProtoBuf.ProtoEnum(Name=@"GetActivationCodeReward", Value=139)] GetActivationCodeReward = 139,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyOnSaleItem", Value=140)] BuyOnSaleItem = 140,
            [global::ProtoBuf.ProtoEnum(Name=@"ChatBuyColdDown", Value=141)] ChatBuyColdDown = 141,
            [global::ProtoBuf.ProtoEnum(Name=@"ArtifactLottery", Value=142)] ArtifactLottery = 142,
            [global::ProtoBuf.ProtoEnum(Name=@"GetTaskReward", Value=143)] GetTaskReward = 143,
            [global::ProtoBuf.ProtoEnum(Name=@"GetDailyTaskReward", Value=144)] GetDailyTaskReward = 144,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CREATE", Value=145)] ALLIANCE_CREATE = 145,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_SEARCH_NAME", Value=146)] ALLIANCE_SEARCH_NAME = 146,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_RANK", Value=147)] ALLIANCE_GET_RANK = 147,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_REFRESH", Value=148)] ALLIANCE_REFRESH = 148,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_REQUEST_JOIN", Value=149)] ALLIANCE_REQUEST_JOIN = 149,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CANCEL_REQUEST_JOIN", Value=150)] ALLIANCE_CANCEL_REQUEST_JOIN = 150,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_APPLICANTS", Value=151)] ALLIANCE_GET_APPLICANTS = 151,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_DENY_REQUEST", Value=152)] ALLIANCE_DENY_REQUEST = 152,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_ALLOW_REQUEST", Value=153)] ALLIANCE_ALLOW_REQUEST = 153,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_DISMISS", Value=154)] ALLIANCE_DISMISS = 154,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_PROMOTION", Value=155)] ALLIANCE_PROMOTION = 155,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_DEMOTION", Value=156)] ALLIANCE_DEMOTION = 156,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CHANGE_ALLIANCE_CHIEF", Value=157)] ALLIANCE_CHANGE_ALLIANCE_CHIEF = 157,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET", Value=158)] ALLIANCE_GET = 158,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_UPDATE_SIGNATURE", Value=159)] ALLIANCE_UPDATE_SIGNATURE = 159,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_MAILS", Value=160)] ALLIANCE_GET_MAILS = 160,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CHANGE_ICON", Value=161)] ALLIANCE_CHANGE_ICON = 161,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_FIGHT", Value=162)] ALLIANCE_WAR_FIGHT = 162,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_LAYOUT", Value=163)] ALLIANCE_WAR_LAYOUT = 163,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_MAP", Value=164)] ALLIANCE_WAR_MAP = 164,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_MEMBER_LIST", Value=165)] ALLIANCE_WAR_MEMBER_LIST = 165,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_VIEW_PLAYER", Value=166)] ALLIANCE_WAR_VIEW_PLAYER = 166,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_REPLAY", Value=167)] ALLIANCE_WAR_REPLAY = 167,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_REPORT_DETAIL", Value=168)] ALLIANCE_WAR_REPORT_DETAIL = 168,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_REPORT_LIST", Value=169)] ALLIANCE_WAR_REPORT_LIST = 169,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_SELECT_PLAYER", Value=170)] ALLIANCE_WAR_SELECT_PLAYER = 170,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_INSTANCE_GET_MEMBER_RANK", Value=171)] ALLIANCE_INSTANCE_GET_MEMBER_RANK = 171,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_INSTANCE_GET_TOTAL_RANK", Value=172)] ALLIANCE_INSTANCE_GET_TOTAL_RANK = 172,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_INSTANCE_GET_DROP_APPS", Value=173)] ALLIANCE_INSTANCE_GET_DROP_APPS = 173,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_LOG_FETCH", Value=174)] ALLIANCE_LOG_FETCH = 174,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CONTRIBUTE", Value=175)] ALLIANCE_CONTRIBUTE = 175,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_MEMBER_POWER", Value=176)] ALLIANCE_GET_MEMBER_POWER = 176,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_DAILY_REWARD", Value=177)] ALLIANCE_GET_DAILY_REWARD = 177,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_BOSS_REFRESH", Value=178)] ALLIANCE_BOSS_REFRESH = 178,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_BOSS_FIGHT", Value=179)] ALLIANCE_BOSS_FIGHT = 179,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_VISIT_ARMY_LAYOUT", Value=180)] PB_VISIT_ARMY_LAYOUT = 180,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_RECRUIT_HERO", Value=181)] PB_RECRUIT_HERO = 181,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MYSTERY_SUMMON", Value=182)] PB_MYSTERY_SUMMON = 182,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_PROMOTE_HERO", Value=183)] PB_PROMOTE_HERO = 183,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_RESET", Value=184)] PB_HERO_RESET = 184,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SACRIFICE_HERO", Value=185)] PB_SACRIFICE_HERO = 185,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_EVOLVE_HERO", Value=186)] PB_EVOLVE_HERO = 186,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_BREAK_OUT", Value=187)] PB_HERO_BREAK_OUT = 187,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_CAN_FIGHT", Value=188)] PB_HERO_CAN_FIGHT = 188,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_CONVERT_SOUL_TO_HERO", Value=189)] PB_CONVERT_SOUL_TO_HERO = 189,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_EQUIP_HERO", Value=190)] PB_EQUIP_HERO = 190,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_UN_EQUIP_HERO", Value=191)] PB_UN_EQUIP_HERO = 191,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_ENHANCE_HERO_SKILL", Value=192)] PB_ENHANCE_HERO_SKILL = 192,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_ENHANCE_HERO_ALL_EQUIP", Value=193)] PB_ENHANCE_HERO_ALL_EQUIP = 193,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_SOLDIER_UPGRADE", Value=194)] PB_HERO_SOLDIER_UPGRADE = 194,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_SKILL_RESET", Value=195)] PB_HERO_SKILL_RESET = 195,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MAIN_HERO_OPEN_SKILL", Value=196)] PB_MAIN_HERO_OPEN_SKILL = 196,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MAIN_HERO_ACTIVE_SKILL", Value=197)] PB_MAIN_HERO_ACTIVE_SKILL = 197,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_DESTINY_UPGRADE", Value=198)] PB_DESTINY_UPGRADE = 198,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_EQUIP_FORMATION", Value=199)] PB_HERO_EQUIP_FORMATION = 199,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_ENTER_FORMATION", Value=200)] PB_HERO_ENTER_FORMATION = 200,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_FORMATION_SYNTHESIS", Value=201)] PB_FORMATION_SYNTHESIS = 201,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_FORMATION_ENHANCE", Value=202)] PB_FORMATION_ENHANCE = 202,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeChangeStatus", Value=203)] CrusadeChangeStatus = 203,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadePrepare", Value=204)] CrusadePrepare = 204,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeChooseOpponent", Value=205)] CrusadeChooseOpponent = 205,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeFightNew", Value=206)] CrusadeFightNew = 206,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeFriend", Value=207)] CrusadeFriend = 207,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeReward", Value=208)] CrusadeReward = 208,
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
