/*
 * Defines the top-level protobuf envelope for the game's calls: one optional member per call,
 * numbered 1 to 210, with an Action value at field 2 naming the kind of call. Every member other
 * than action refers to a call message; those left null are not written, and a read fills only the
 * fields present in the data, so a receiver reads action or tests members for null to find the
 * payload. Nothing in this class limits how many members are set at once. Action numbers its
 * members 0 to 211 on a scheme separate from the field numbers, and unknown fields are kept in the
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBaseMessage")]
    public partial class PBBaseMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field numbers run from 1 to 210 without gaps and are the keys written on the wire;
        /// renumbering or reusing one would make existing data decode into the wrong member. The
        /// Action member with this call's name, ChatBuyColdDown, has value 62, an early sign that
        /// the two numberings differ.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"ChatBuyColdDown")]
        public rpc.PBChatBuyColdDownMessage ChatBuyColdDown { get; set; }
        /// <summary>
        /// Action is a value type, so this member is never null: a new message holds
        /// ACTION_BATTLE_RECORD (0), and since zero is the default it may be left off the wire and
        /// reads back as the same value when field 2 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"action")]
        public rpc.PBBaseMessage.Action action { get; set; }
        /// <summary>
        /// Action gives AgreeInvite the value 10, while field 10 of this class is
        /// allianceContribute, so turning an Action into a member has to go by name, never by
        /// number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"agreeInvite")]
        public rpc.PBAgreeInviteMessage agreeInvite { get; set; }
        /// <summary>
        /// Alliance calls fill fields 4 to 40, but the gap to their Action members is not fixed:
        /// allianceAllowRequest is field 4 against ALLIANCE_ALLOW_REQUEST at 11 (gap 7), while
        /// allianceCreate is field 12 against ALLIANCE_CREATE at 18 (gap 6).
        /// </summary>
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
        /// <summary>
        /// No Action member carries this name; ALLIANCE_CONTRIBUTE (17) matches allianceContribute
        /// at field 10, and because this field has no counterpart the gap between later alliance
        /// fields and their Action values shrinks from 7 to 6.
        /// </summary>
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
        /// <summary>
        /// The payload types of fields 22 to 24 and 32 to 40 drop the Message suffix used by the
        /// other members, so searches for these classes must use the exact names shown.
        /// </summary>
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
        /// <summary>
        /// Its Action member is AllianceShopExchange (46), in mixed case and placed after all
        /// ALLIANCE_ members, so the next field, allianceUpdateSignature (31), pairs with
        /// ALLIANCE_UPDATE_SIGNATURE at 36, a gap of 5 where the fields before had 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, Name=@"allianceShopExchange")]
        public rpc.PBAllianceShopExchangeMessage allianceShopExchange { get; set; }
        [global::ProtoBuf.ProtoMember(31, Name=@"allianceUpdateSignature")]
        public rpc.PBAllianceUpdateSignatureMessage allianceUpdateSignature { get; set; }
        /// <summary>
        /// Fields 32 to 40 hold the nine alliance war calls and pair by name with
        /// ALLIANCE_WAR_FIGHT (37) through ALLIANCE_WAR_VIEW_PLAYER (45), a steady gap of 5 across
        /// the group.
        /// </summary>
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
        /// <summary>
        /// The arena fields pair by name with Action members spread across the list:
        /// PB_ARENA_GRAB_FIGHT is 140, while ArenaShopExchange, for field 44, is 48.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41, Name=@"arenaGrabFight")]
        public rpc.PBArenaGrabFightMessage arenaGrabFight { get; set; }
        /// <summary>
        /// Its Action member puts the words in another order, PB_FIND_ARENA_GRAB_OPPS (149), so
        /// searching Action for this field's words in their order here finds nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, Name=@"arenaGrabFindOpps")]
        public rpc.PBArenaGrabFindOppsMessage arenaGrabFindOpps { get; set; }
        /// <summary>
        /// Two Action members carry this call's name, ArenaPVPFight (47) and PB_ARENA_PVP_FIGHT
        /// (141); nothing in this class says which of them a sender sets alongside this member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, Name=@"arenaPVPFight")]
        public rpc.PBArenaPVPFightMessage arenaPVPFight { get; set; }
        [global::ProtoBuf.ProtoMember(44, Name=@"arenaShopExchange")]
        public rpc.PBArenaShopExchangeMessage arenaShopExchange { get; set; }
        /// <summary>
        /// Fields 45 to 50 carry the artifact calls; the lottery, star-attribute random,
        /// star-attribute select and star level-up payloads are the classes defined above, each
        /// with commonRequest, commonResponse, request and response at their own fields 1 to 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, Name=@"artifactDecompose")]
        public rpc.PBArtifactDecomposeMessage artifactDecompose { get; set; }
        /// <summary>
        /// Its Action member ARTIFACT_ENHANCE is 50, yet field 50 of this class is
        /// artifactStarLevelUp, a worked case of why field numbers and Action values must not be
        /// swapped for each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(46, Name=@"artifactEnhance")]
        public rpc.PBArtifactEnhanceMessage artifactEnhance { get; set; }
        /// <summary>
        /// Action value ArtifactLottery is 54; the nested request sends isTenRecruite and type, and
        /// the nested response returns a reward list that starts empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, Name=@"artifactLottery")]
        public rpc.PBArtifactLotteryMessage artifactLottery { get; set; }
        /// <summary>
        /// ARTIFACT_STAR_ATTR_RANDOM is 51; the request names an artifact by long artId with
        /// starLevel, type and a bool useMojo, and its response declares no fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, Name=@"artifactStarAttrRandom")]
        public rpc.PBArtifactStarAttrRandomMessage artifactStarAttrRandom { get; set; }
        /// <summary>
        /// ARTIFACT_STAR_ATTR_SELECT is 52; the request carries artId, suitIndex and an int
        /// useMojo, and the response again declares no fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, Name=@"artifactStarAttrSelect")]
        public rpc.PBArtifactStarAttrSelectMessage artifactStarAttrSelect { get; set; }
        /// <summary>
        /// ARTIFACT_STAR_LEVEL_UP is 53; the request adds the repeated gid and materialId lists to
        /// artId, and the response declares no fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, Name=@"artifactStarLevelUp")]
        public rpc.PBArtifactStarLevelUpMessage artifactStarLevelUp { get; set; }
        /// <summary>
        /// The property and its type order the words differently (buyOnSaleItem against
        /// PBOnSaleBuyMessage), and Action names this call BuyOnSaleItem (55).
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, Name=@"buyOnSaleItem")]
        public rpc.PBOnSaleBuyMessage buyOnSaleItem { get; set; }
        [global::ProtoBuf.ProtoMember(52, Name=@"buyVipReward")]
        public rpc.PBBuyVipRewardMessage buyVipReward { get; set; }
        /// <summary>
        /// buyVipReward (52), changeIcon (53) and changeSign (55) pair by name with BuyVipReward
        /// 56, ChangeIcon 57 and ChangeSign 58, so even neighbouring fields do not share one gap.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, Name=@"changeIcon")]
        public rpc.PBChangeIconMessage changeIcon { get; set; }
        /// <summary>
        /// No Action member carries the words change password; ACTION_EDIT_PASSWORD (2) is a
        /// different name, and nothing in this class links the two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(54, Name=@"changePassword")]
        public rpc.PBChangePasswordMessage changePassword { get; set; }
        [global::ProtoBuf.ProtoMember(55, Name=@"changeSign")]
        public rpc.PBChangeSignMessage changeSign { get; set; }
        /// <summary>
        /// The three charge fields, 56 to 58, pair by name with CHARGE_GET_REWARD,
        /// CHARGE_GET_SELF_INVITE_CODE and CHARGE_SET_INVITE_CODE at 59 to 61, a gap of 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, Name=@"chargeGetReward")]
        public rpc.PBChargeGetRewardMessage chargeGetReward { get; set; }
        [global::ProtoBuf.ProtoMember(57, Name=@"chargeGetSelfInviteCode")]
        public rpc.PBChargeGetSelfInviteCodeMessage chargeGetSelfInviteCode { get; set; }
        [global::ProtoBuf.ProtoMember(58, Name=@"chargeSetInviteCode")]
        public rpc.PBChargeSetInviteCodeMessage chargeSetInviteCode { get; set; }
        /// <summary>
        /// Action's member for this call is ACTION_CHECK_VERSION with value 1, one of the ACTION_
        /// members that take the lowest values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, Name=@"checkVersion")]
        public rpc.PBCheckVersionMessage checkVersion { get; set; }
        [global::ProtoBuf.ProtoMember(60, Name=@"clickRefreshIcon")]
        public rpc.PBClickRefreshIconMessage clickRefreshIcon { get; set; }
        /// <summary>
        /// clickRefreshIcon (60) pairs with ClickRefreshIcon at 63, while this field (61) pairs
        /// with PB_CONVERT_SOUL_TO_HERO at 142, so adjacent fields map to distant Action values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(61, Name=@"convertSoulToHero")]
        public rpc.PBConvertSoulToHeroMessage convertSoulToHero { get; set; }
        /// <summary>
        /// In Action, value 62 is ChatBuyColdDown, and this call's own member CreatePaymentOrder is
        /// 64, so reading field number 62 as an Action value would name the wrong call.
        /// </summary>
        [global::ProtoBuf.ProtoMember(62, Name=@"createPaymentOrder")]
        public rpc.PBCreatePaymentOrderMessage createPaymentOrder { get; set; }
        /// <summary>
        /// Fields 63 to 70 hold the eight crusade calls and their Action members run 65 to 72 in
        /// the same order, a constant gap of 2 that holds only inside this group.
        /// </summary>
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
        /// <summary>
        /// DeleteFriend is 73 in Action, and the next field, destinyUpgrade (72), pairs with
        /// PB_DESTINY_UPGRADE at 143.
        /// </summary>
        [global::ProtoBuf.ProtoMember(71, Name=@"deleteFriend")]
        public rpc.PBDeleteFriendMessage deleteFriend { get; set; }
        [global::ProtoBuf.ProtoMember(72, Name=@"destinyUpgrade")]
        public rpc.PBDestinyUpgradeMessage destinyUpgrade { get; set; }
        /// <summary>
        /// enhanceHeroAllEquip (73) and enhanceHeroSkill (74) pair by name with
        /// PB_ENHANCE_HERO_ALL_EQUIP at 144 and PB_ENHANCE_HERO_SKILL at 145.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, Name=@"enhanceHeroAllEquip")]
        public rpc.PBEnhanceHeroAllEquipMessage enhanceHeroAllEquip { get; set; }
        [global::ProtoBuf.ProtoMember(74, Name=@"enhanceHeroSkill")]
        public rpc.PBEnhanceHeroSkillMessage enhanceHeroSkill { get; set; }
        /// <summary>
        /// enlargeCityFight and enlargeCityPrepare have no Action member with a matching name,
        /// while enlargeFriend at field 77 has EnlargeFriend at 74.
        /// </summary>
        [global::ProtoBuf.ProtoMember(75, Name=@"enlargeCityFight")]
        public rpc.PBEnlargeCityFightMessage enlargeCityFight { get; set; }
        [global::ProtoBuf.ProtoMember(76, Name=@"enlargeCityPrepare")]
        public rpc.PBEnlargeCityPrepareMessage enlargeCityPrepare { get; set; }
        [global::ProtoBuf.ProtoMember(77, Name=@"enlargeFriend")]
        public rpc.PBEnlargeFriendMessage enlargeFriend { get; set; }
        /// <summary>
        /// The equip fields use two Action naming styles: equipBreakOut, equipDecompose,
        /// equipEnhance, equipLegendUpgrade, equipReset and equipUpgrade match the g_-prefixed
        /// members 92 to 97, while equipHero and equipRune match PB_EQUIP_HERO (146) and
        /// PB_EQUIP_RUNE (147).
        /// </summary>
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
        /// <summary>
        /// evolveHero (86) and this field (87) pair with PB_EVOLVE_HERO 148 and
        /// PB_FIND_PVP_OPPONENT 150, while findUser (88) pairs with FindUser 75.
        /// </summary>
        [global::ProtoBuf.ProtoMember(87, Name=@"findPVPOpponent")]
        public rpc.PBFindPVPOpponentMessage findPVPOpponent { get; set; }
        [global::ProtoBuf.ProtoMember(88, Name=@"findUser")]
        public rpc.PBFindUserMessage findUser { get; set; }
        /// <summary>
        /// formationEnhance (89) and formationSynthesis (90) pair by name with PB_FORMATION_ENHANCE
        /// 151 and PB_FORMATION_SYNTHESIS 152.
        /// </summary>
        [global::ProtoBuf.ProtoMember(89, Name=@"formationEnhance")]
        public rpc.PBFormationEnhanceMessage formationEnhance { get; set; }
        [global::ProtoBuf.ProtoMember(90, Name=@"formationSynthesis")]
        public rpc.PBFormationSynthesisMessage formationSynthesis { get; set; }
        /// <summary>
        /// Fields 91 to 102 hold the twelve forward battle calls; their Action members run 76 to
        /// 87, a gap of 15 for the first nine, from this field (91 to ForwardBattleBet 76) to
        /// forwardBattleRefresh (99 to 84).
        /// </summary>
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
        /// <summary>
        /// The last three forward battle members sort differently here and in Action: this class
        /// puts VSReplay (100) and VSTable (101) before ViewLayout (102), whereas Action gives
        /// ViewLayout 85 ahead of VSReplay 86 and VSTable 87, so the gaps become 14, 14 and 17.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, Name=@"forwardBattleVSReplay")]
        public rpc.PBForwardBattleVSReplayMessage forwardBattleVSReplay { get; set; }
        [global::ProtoBuf.ProtoMember(101, Name=@"forwardBattleVSTable")]
        public rpc.PBForwardBattleVSTableMessage forwardBattleVSTable { get; set; }
        [global::ProtoBuf.ProtoMember(102, Name=@"forwardBattleViewLayout")]
        public rpc.PBForwardBattleViewLayoutMessage forwardBattleViewLayout { get; set; }
        /// <summary>
        /// The friend fields 103 to 105 pair by name with FriendAddBlack, FriendOptGift and
        /// FriendRemBlack at 89 to 91; FRIEND_MAKE_PRIVATE_REQ (88) has no field of that name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(103, Name=@"friendAddBlack")]
        public rpc.PBFriendAddBlackMessage friendAddBlack { get; set; }
        [global::ProtoBuf.ProtoMember(104, Name=@"friendOptGift")]
        public rpc.PBFriendOptGiftMessage friendOptGift { get; set; }
        [global::ProtoBuf.ProtoMember(105, Name=@"friendRemBlack")]
        public rpc.PBFriendRemBlackMessage friendRemBlack { get; set; }
        /// <summary>
        /// gemDecompose, gemFragmentSynthesis, gemInlay, gemSynthesis and gemUnInlay pair with the
        /// g_ members 98 to 102, while the two gem shop fields pair with the mixed-case
        /// GemShopExchange (121) and GemShopRefresh (122).
        /// </summary>
        [global::ProtoBuf.ProtoMember(106, Name=@"gemDecompose")]
        public rpc.PBGemDecomposeMessage gemDecompose { get; set; }
        /// <summary>
        /// Its type name begins PBgem with a lower-case g, unlike the PBGem types around it, and
        /// since C# names are case-sensitive it must be written exactly so.
        /// </summary>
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
        /// <summary>
        /// The get fields 113 to 124 pair with Action members in three styles: mixed case such as
        /// GetActivationCodeReward (123), RPC_ such as RPC_GET_ACTIVITY_RANK (194) for the next
        /// field, and ACTION_GET_SERVER_LIST (3) for getServerList.
        /// </summary>
        [global::ProtoBuf.ProtoMember(113, Name=@"getActivationCodeReward")]
        public rpc.PBGetActivationCodeRewardMessage getActivationCodeReward { get; set; }
        [global::ProtoBuf.ProtoMember(114, Name=@"getActivityRank")]
        public rpc.PBGetActivityRankMessage getActivityRank { get; set; }
        /// <summary>
        /// Two Action members carry this call's name, GetActivityReward (124) and
        /// RPC_GET_ACTIVITY_REWARD (195); nothing in this class ties the member to one of them.
        /// </summary>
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
        /// <summary>
        /// Its Action member is spelled PB_GET_PVP_TOP_REANK (153); only the number goes on the
        /// wire, but any lookup by name must use that exact spelling.
        /// </summary>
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
        /// <summary>
        /// Fields 125 to 131 hold the seven hero calls and pair in order with PB_HERO_BREAK_OUT
        /// (154) to PB_HERO_SOLDIER_UPGRADE (160), a constant gap of 29.
        /// </summary>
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
        /// <summary>
        /// instanceFight and instancePrepare (132, 133) pair with InstanceFight and InstancePrepare
        /// at 130 and 131, while instanceReset and instanceSweep pair with g_instanceReset (103)
        /// and g_instanceSweep (104).
        /// </summary>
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
        /// <summary>
        /// itemBuy, itemSell and itemUse (137 to 139) pair by name with g_itemBuy, g_itemSell and
        /// g_itemUse at 105 to 107; inviteFriend just above pairs with InviteFriend (132).
        /// </summary>
        [global::ProtoBuf.ProtoMember(137, Name=@"itemBuy")]
        public rpc.PBItemBuyMessage itemBuy { get; set; }
        [global::ProtoBuf.ProtoMember(138, Name=@"itemSell")]
        public rpc.PBItemSellMessage itemSell { get; set; }
        [global::ProtoBuf.ProtoMember(139, Name=@"itemUse")]
        public rpc.PBItemUseMessage itemUse { get; set; }
        [global::ProtoBuf.ProtoMember(140, Name=@"layoutArmy")]
        public rpc.PBLayoutArmyMessage layoutArmy { get; set; }
        /// <summary>
        /// Its Action member is ACTION_LOGIN with value 4, while layoutArmy at field 140 pairs with
        /// LayoutArmy at 133.
        /// </summary>
        [global::ProtoBuf.ProtoMember(141, Name=@"login")]
        public rpc.PBLoginMessage login { get; set; }
        /// <summary>
        /// Its Action member is PB_MAIL_OPERATION (161); the separate member MAIL (134) has no
        /// field of that name in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(142, Name=@"mailOperation")]
        public rpc.PBMailOperationMessage mailOperation { get; set; }
        /// <summary>
        /// mainHeroActiveSkill (143), mainHeroOpenSkill (144) and markHighLight (145) pair with
        /// PB_MAIN_HERO_ACTIVE_SKILL 162, PB_MAIN_HERO_OPEN_SKILL 163 and
        /// PB_MARK_HIGH_LIGHT_MESSAGE 164, the last with an extra MESSAGE suffix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(143, Name=@"mainHeroActiveSkill")]
        public rpc.PBMainHeroActiveSkillMessage mainHeroActiveSkill { get; set; }
        [global::ProtoBuf.ProtoMember(144, Name=@"mainHeroOpenSkill")]
        public rpc.PBMainHeroOpenSkillMessage mainHeroOpenSkill { get; set; }
        [global::ProtoBuf.ProtoMember(145, Name=@"markHighLight")]
        public rpc.PBMarkHighLightMessage markHighLight { get; set; }
        /// <summary>
        /// Fields 146 to 154 hold the nine misty calls and pair in order with PB_MISTY_FIGHT (165)
        /// to PB_MISTY_RESET (173), a constant gap of 19.
        /// </summary>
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
        /// <summary>
        /// Action has no MysteryExchange member; its mystery shop member is MysteryShopExchange
        /// (138), while mysteryAutoRefresh and mysteryRefresh pair with 136 and 137 and
        /// mysterySummon with PB_MYSTERY_SUMMON 174.
        /// </summary>
        [global::ProtoBuf.ProtoMember(156, Name=@"mysteryExchange")]
        public rpc.PBMysteryExchangeMessage mysteryExchange { get; set; }
        [global::ProtoBuf.ProtoMember(157, Name=@"mysteryRefresh")]
        public rpc.PBMysteryRefreshMessage mysteryRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(158, Name=@"mysterySummon")]
        public rpc.PBMysterySummonMessage mysterySummon { get; set; }
        /// <summary>
        /// Pay3PartyReceipt is 139 in Action, and promoteHero at field 160 pairs with
        /// PB_PROMOTE_HERO at 175.
        /// </summary>
        [global::ProtoBuf.ProtoMember(159, Name=@"pay3PartyReceipt")]
        public rpc.PBPay3PartyReceiptMessage pay3PartyReceipt { get; set; }
        [global::ProtoBuf.ProtoMember(160, Name=@"promoteHero")]
        public rpc.PBPromoteHeroMessage promoteHero { get; set; }
        /// <summary>
        /// Fields 161 to 165 hold the raid calls and pair in order with RaidInstanceFight (188) to
        /// RaidTowerSweep (192), a constant gap of 27.
        /// </summary>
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
        /// <summary>
        /// Its Action member is ACTION_RECOVER_ACCOUNT (5), while recruitHero at field 167 pairs
        /// with PB_RECRUIT_HERO at 176.
        /// </summary>
        [global::ProtoBuf.ProtoMember(166, Name=@"recoverAccount")]
        public rpc.PBRecoverAccountMessage recoverAccount { get; set; }
        [global::ProtoBuf.ProtoMember(167, Name=@"recruitHero")]
        public rpc.PBRecruitHeroMessage recruitHero { get; set; }
        /// <summary>
        /// Fields 168 to 174 hold the red envelope calls and pair in order with the g_redEnvelope
        /// members 108 to 114, a constant gap of 60.
        /// </summary>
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
        /// <summary>
        /// refreshActivity pairs with RPC_REFRESH_ACTIVITY (198), while register (176) and
        /// registerIOSNote (177) pair with ACTION_REGISTER 6 and ACTION_REGISTER_IOS_NOTE 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(175, Name=@"refreshActivity")]
        public rpc.PBRefreshActivityMessage refreshActivity { get; set; }
        [global::ProtoBuf.ProtoMember(176, Name=@"register")]
        public rpc.PBRegisterMessage register { get; set; }
        [global::ProtoBuf.ProtoMember(177, Name=@"registerIOSNote")]
        public rpc.PBRegisterIOSNoteMessage registerIOSNote { get; set; }
        /// <summary>
        /// RejectInvite is 193 in Action, and resortBag at field 179 pairs with g_resortBag at 115.
        /// </summary>
        [global::ProtoBuf.ProtoMember(178, Name=@"rejectInvite")]
        public rpc.PBRejectInviteMessage rejectInvite { get; set; }
        [global::ProtoBuf.ProtoMember(179, Name=@"resortBag")]
        public rpc.PBResortBagMessage resortBag { get; set; }
        /// <summary>
        /// sacrificeHero (180) pairs with PB_SACRIFICE_HERO 177, while selectHero (181) pairs with
        /// ACTION_SELECT_HERO 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(180, Name=@"sacrificeHero")]
        public rpc.PBSacrificeHeroMessage sacrificeHero { get; set; }
        [global::ProtoBuf.ProtoMember(181, Name=@"selectHero")]
        public rpc.PBSelectHeroMessage selectHero { get; set; }
        /// <summary>
        /// Fields 182 to 185 pair with PB_SEND_ALLIANCE_MAIL, PB_SEND_CLIENT_ERROR_MESSAGE,
        /// PB_SEND_MAIL and PB_SET_EVALUATION_LINK_RESULT_MESSAGE at 178 to 181, a gap of 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(182, Name=@"sendAllianceMail")]
        public rpc.PBSendAllianceMailMessage sendAllianceMail { get; set; }
        [global::ProtoBuf.ProtoMember(183, Name=@"sendClientError")]
        public rpc.PBSendClientErrorMessage sendClientError { get; set; }
        [global::ProtoBuf.ProtoMember(184, Name=@"sendMail")]
        public rpc.PBSendMailMessage sendMail { get; set; }
        [global::ProtoBuf.ProtoMember(185, Name=@"setEvaluationLinkResult")]
        public rpc.PBSetEvaluationLinkResultMessage setEvaluationLinkResult { get; set; }
        /// <summary>
        /// Its Action member is ACTION_SET_NAME with value 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(186, Name=@"setName")]
        public rpc.PBSetNameMessage setName { get; set; }
        /// <summary>
        /// No Action member carries this name; mojo_modify_name (135) uses a different name, and
        /// nothing in this class links the two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(187, Name=@"setNameUseMojo")]
        public rpc.PBSetNameUseMojoMessage setNameUseMojo { get; set; }
        /// <summary>
        /// shopExchange (188) and shopRefresh (189) pair with PB_SHOP_EXCHANGE_MESSAGE 182 and
        /// PB_SHOP_REFRESH_MESSAGE 183, a gap of 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(188, Name=@"shopExchange")]
        public rpc.PBShopExchangeMessage shopExchange { get; set; }
        [global::ProtoBuf.ProtoMember(189, Name=@"shopRefresh")]
        public rpc.PBShopRefreshMessage shopRefresh { get; set; }
        /// <summary>
        /// starChestOpen (190) pairs with g_starChestOpen 116, and sync (191) with PB_SYNC_MESSAGE
        /// 184.
        /// </summary>
        [global::ProtoBuf.ProtoMember(190, Name=@"starChestOpen")]
        public rpc.PBStarChestOpenMessage starChestOpen { get; set; }
        [global::ProtoBuf.ProtoMember(191, Name=@"sync")]
        public rpc.PBSyncMessage sync { get; set; }
        /// <summary>
        /// synthesisArtifact (192) pairs with PB_SYNTHESIS_ARTIFACT 185, while synthesisEquip (193)
        /// pairs with g_synthesisEquip 117.
        /// </summary>
        [global::ProtoBuf.ProtoMember(192, Name=@"synthesisArtifact")]
        public rpc.PBSynthesisArtifactMessage synthesisArtifact { get; set; }
        [global::ProtoBuf.ProtoMember(193, Name=@"synthesisEquip")]
        public rpc.PBSynthesisEquipMessage synthesisEquip { get; set; }
        /// <summary>
        /// unEquipHero (194) pairs with PB_UN_EQUIP_HERO 186, while useGoldenFinger and
        /// useMasteryItem (195, 196) pair with g_useGoldenFinger 118 and g_useMasteryItem 119.
        /// </summary>
        [global::ProtoBuf.ProtoMember(194, Name=@"unEquipHero")]
        public rpc.PBUnEquipHeroMessage unEquipHero { get; set; }
        [global::ProtoBuf.ProtoMember(195, Name=@"useGoldenFinger")]
        public rpc.PBUseGoldenFingerMessage useGoldenFinger { get; set; }
        [global::ProtoBuf.ProtoMember(196, Name=@"useMasteryItem")]
        public rpc.PBUseMasteryItemMessage useMasteryItem { get; set; }
        /// <summary>
        /// verifyUserPhoneCode (197) pairs with RPC_VERIFY_USER_PHONE_CODE 199, visitArmyLayout
        /// (198) with PB_VISIT_ARMY_LAYOUT 187 and visitUser (199) with VisitUser 206.
        /// </summary>
        [global::ProtoBuf.ProtoMember(197, Name=@"verifyUserPhoneCode")]
        public rpc.PBVerifyUserPhoneCodeMessage verifyUserPhoneCode { get; set; }
        [global::ProtoBuf.ProtoMember(198, Name=@"visitArmyLayout")]
        public rpc.PBVisitArmyLayoutMessage visitArmyLayout { get; set; }
        [global::ProtoBuf.ProtoMember(199, Name=@"visitUser")]
        public rpc.PBVisitUserMessage visitUser { get; set; }
        /// <summary>
        /// From here through field 204 each field number equals the value of the Action member with
        /// the matching name, RPC_WECHAT_SHARE (200) up to RPC_WISH_SHOP_SELECT (204); the match
        /// stops at the next field, as worldBossFight (205) pairs with WorldBossFight at 207.
        /// </summary>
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
        /// <summary>
        /// The world boss fields run Fight, Prepare, Refresh, Replay, Revive, GetReward at 205 to
        /// 210, while Action orders them Fight 207, Replay 208, Refresh 209, Revive 210, GetReward
        /// 211, so only replay shares its number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(205, Name=@"worldBossFight")]
        public rpc.PBWorldBossFightMessage worldBossFight { get; set; }
        /// <summary>
        /// No Action member carries this name; it is the only world boss field without one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(206, Name=@"worldBossPrepare")]
        public rpc.PBWorldBossPrepareMessage worldBossPrepare { get; set; }
        [global::ProtoBuf.ProtoMember(207, Name=@"worldBossRefresh")]
        public rpc.PBWorldBossRefreshMessage worldBossRefresh { get; set; }
        [global::ProtoBuf.ProtoMember(208, Name=@"worldBossReplay")]
        public rpc.PBWorldBossReplayMessage worldBossReplay { get; set; }
        [global::ProtoBuf.ProtoMember(209, Name=@"worldBossRevive")]
        public rpc.PBWorldBossReviveMessage worldBossRevive { get; set; }
        /// <summary>
        /// Highest field number in use, and it breaks the name order the fields above follow; a new
        /// call member takes 211 or above, because slotting it in by name would shift numbers that
        /// existing data depends on.
        /// </summary>
        [global::ProtoBuf.ProtoMember(210, Name=@"worldBossGetReward")]
        public rpc.PBWorldBossGetRewardMessage worldBossGetReward { get; set; }

        /// <summary>
        /// Each ProtoEnum Value is the number written on the wire and each Name is the spelling
        /// used in the schema; values run 0 to 211 without gaps, in an order of their own that does
        /// not follow the field numbers above.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Action")]
        public enum Action
        {
            /// <summary>
            /// Value 0 is the enum's default, so an action that was never set reads as this member;
            /// no field of this class carries a battle record payload by this name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_BATTLE_RECORD", Value=0)] ACTION_BATTLE_RECORD = 0,
            /// <summary>
            /// ACTION_CHECK_VERSION to ACTION_SET_NAME (1 to 9) pair by name with checkVersion,
            /// getServerList, login, recoverAccount, register, registerIOSNote, selectHero and
            /// setName; ACTION_EDIT_PASSWORD has no field of that name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_CHECK_VERSION", Value=1)] ACTION_CHECK_VERSION = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_EDIT_PASSWORD", Value=2)] ACTION_EDIT_PASSWORD = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_GET_SERVER_LIST", Value=3)] ACTION_GET_SERVER_LIST = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_LOGIN", Value=4)] ACTION_LOGIN = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_RECOVER_ACCOUNT", Value=5)] ACTION_RECOVER_ACCOUNT = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_REGISTER", Value=6)] ACTION_REGISTER = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_REGISTER_IOS_NOTE", Value=7)] ACTION_REGISTER_IOS_NOTE = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_SELECT_HERO", Value=8)] ACTION_SELECT_HERO = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"ACTION_SET_NAME", Value=9)] ACTION_SET_NAME = 9,
            [global::ProtoBuf.ProtoEnum(Name=@"AgreeInvite", Value=10)] AgreeInvite = 10,
            /// <summary>
            /// ALLIANCE_ALLOW_REQUEST to ALLIANCE_WAR_VIEW_PLAYER take 11 to 45 and match alliance
            /// fields 4 to 40 by name; allianceContributeResource and allianceShopExchange are the
            /// two alliance fields without an ALLIANCE_ member.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_ALLOW_REQUEST", Value=11)] ALLIANCE_ALLOW_REQUEST = 11,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_BOSS_FIGHT", Value=12)] ALLIANCE_BOSS_FIGHT = 12,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_BOSS_REFRESH", Value=13)] ALLIANCE_BOSS_REFRESH = 13,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CANCEL_REQUEST_JOIN", Value=14)] ALLIANCE_CANCEL_REQUEST_JOIN = 14,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CHANGE_ALLIANCE_CHIEF", Value=15)] ALLIANCE_CHANGE_ALLIANCE_CHIEF = 15,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CHANGE_ICON", Value=16)] ALLIANCE_CHANGE_ICON = 16,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CONTRIBUTE", Value=17)] ALLIANCE_CONTRIBUTE = 17,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CREATE", Value=18)] ALLIANCE_CREATE = 18,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_DEMOTION", Value=19)] ALLIANCE_DEMOTION = 19,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_DENY_REQUEST", Value=20)] ALLIANCE_DENY_REQUEST = 20,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_DISMISS", Value=21)] ALLIANCE_DISMISS = 21,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET", Value=22)] ALLIANCE_GET = 22,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_APPLICANTS", Value=23)] ALLIANCE_GET_APPLICANTS = 23,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_DAILY_REWARD", Value=24)] ALLIANCE_GET_DAILY_REWARD = 24,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_MAILS", Value=25)] ALLIANCE_GET_MAILS = 25,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_MEMBER_POWER", Value=26)] ALLIANCE_GET_MEMBER_POWER = 26,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_GET_RANK", Value=27)] ALLIANCE_GET_RANK = 27,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_INSTANCE_GET_DROP_APPS", Value=28)] ALLIANCE_INSTANCE_GET_DROP_APPS = 28,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_INSTANCE_GET_MEMBER_RANK", Value=29)] ALLIANCE_INSTANCE_GET_MEMBER_RANK = 29,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_INSTANCE_GET_TOTAL_RANK", Value=30)] ALLIANCE_INSTANCE_GET_TOTAL_RANK = 30,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_LOG_FETCH", Value=31)] ALLIANCE_LOG_FETCH = 31,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_PROMOTION", Value=32)] ALLIANCE_PROMOTION = 32,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_REFRESH", Value=33)] ALLIANCE_REFRESH = 33,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_REQUEST_JOIN", Value=34)] ALLIANCE_REQUEST_JOIN = 34,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_SEARCH_NAME", Value=35)] ALLIANCE_SEARCH_NAME = 35,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_UPDATE_SIGNATURE", Value=36)] ALLIANCE_UPDATE_SIGNATURE = 36,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_FIGHT", Value=37)] ALLIANCE_WAR_FIGHT = 37,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_LAYOUT", Value=38)] ALLIANCE_WAR_LAYOUT = 38,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_MAP", Value=39)] ALLIANCE_WAR_MAP = 39,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_MEMBER_LIST", Value=40)] ALLIANCE_WAR_MEMBER_LIST = 40,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_REPLAY", Value=41)] ALLIANCE_WAR_REPLAY = 41,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_REPORT_DETAIL", Value=42)] ALLIANCE_WAR_REPORT_DETAIL = 42,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_REPORT_LIST", Value=43)] ALLIANCE_WAR_REPORT_LIST = 43,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_SELECT_PLAYER", Value=44)] ALLIANCE_WAR_SELECT_PLAYER = 44,
            [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_WAR_VIEW_PLAYER", Value=45)] ALLIANCE_WAR_VIEW_PLAYER = 45,
            /// <summary>
            /// Its place after the ALLIANCE_ members matches the case-insensitive name order of
            /// this list, in which the underscore of ALLIANCE_ comes before the s of AllianceShop.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"AllianceShopExchange", Value=46)] AllianceShopExchange = 46,
            /// <summary>
            /// This member and PB_ARENA_PVP_FIGHT (141) both carry the name of field 43,
            /// arenaPVPFight, so a switch on Action that handles one value does not handle the
            /// other.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ArenaPVPFight", Value=47)] ArenaPVPFight = 47,
            [global::ProtoBuf.ProtoEnum(Name=@"ArenaShopExchange", Value=48)] ArenaShopExchange = 48,
            /// <summary>
            /// ARTIFACT_DECOMPOSE to ARTIFACT_STAR_LEVEL_UP (49 to 53) and ArtifactLottery (54)
            /// pair by name with fields 45 to 50; the lottery member comes last, in keeping with
            /// the case-insensitive sort.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_DECOMPOSE", Value=49)] ARTIFACT_DECOMPOSE = 49,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_ENHANCE", Value=50)] ARTIFACT_ENHANCE = 50,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_STAR_ATTR_RANDOM", Value=51)] ARTIFACT_STAR_ATTR_RANDOM = 51,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_STAR_ATTR_SELECT", Value=52)] ARTIFACT_STAR_ATTR_SELECT = 52,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT_STAR_LEVEL_UP", Value=53)] ARTIFACT_STAR_LEVEL_UP = 53,
            [global::ProtoBuf.ProtoEnum(Name=@"ArtifactLottery", Value=54)] ArtifactLottery = 54,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyOnSaleItem", Value=55)] BuyOnSaleItem = 55,
            [global::ProtoBuf.ProtoEnum(Name=@"BuyVipReward", Value=56)] BuyVipReward = 56,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeIcon", Value=57)] ChangeIcon = 57,
            [global::ProtoBuf.ProtoEnum(Name=@"ChangeSign", Value=58)] ChangeSign = 58,
            /// <summary>
            /// The CHARGE_ members sit between the mixed-case ChangeSign and ChatBuyColdDown
            /// because the list sorts by name regardless of case, so one call group's members are
            /// not kept in one style or one block.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CHARGE_GET_REWARD", Value=59)] CHARGE_GET_REWARD = 59,
            [global::ProtoBuf.ProtoEnum(Name=@"CHARGE_GET_SELF_INVITE_CODE", Value=60)] CHARGE_GET_SELF_INVITE_CODE = 60,
            [global::ProtoBuf.ProtoEnum(Name=@"CHARGE_SET_INVITE_CODE", Value=61)] CHARGE_SET_INVITE_CODE = 61,
            /// <summary>
            /// Pairs by name with field 1, which is why field 1 and value 62 describe the same call
            /// despite the different numbers.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ChatBuyColdDown", Value=62)] ChatBuyColdDown = 62,
            [global::ProtoBuf.ProtoEnum(Name=@"ClickRefreshIcon", Value=63)] ClickRefreshIcon = 63,
            [global::ProtoBuf.ProtoEnum(Name=@"CreatePaymentOrder", Value=64)] CreatePaymentOrder = 64,
            /// <summary>
            /// CrusadeChangeStatus to CrusadeShopRefresh (65 to 72) are the only run whose gap to
            /// their fields is 2, matching fields 63 to 70 one for one.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeChangeStatus", Value=65)] CrusadeChangeStatus = 65,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeChooseOpponent", Value=66)] CrusadeChooseOpponent = 66,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeFightNew", Value=67)] CrusadeFightNew = 67,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeFriend", Value=68)] CrusadeFriend = 68,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadePrepare", Value=69)] CrusadePrepare = 69,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeReward", Value=70)] CrusadeReward = 70,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeShopExchange", Value=71)] CrusadeShopExchange = 71,
            [global::ProtoBuf.ProtoEnum(Name=@"CrusadeShopRefresh", Value=72)] CrusadeShopRefresh = 72,
            [global::ProtoBuf.ProtoEnum(Name=@"DeleteFriend", Value=73)] DeleteFriend = 73,
            [global::ProtoBuf.ProtoEnum(Name=@"EnlargeFriend", Value=74)] EnlargeFriend = 74,
            [global::ProtoBuf.ProtoEnum(Name=@"FindUser", Value=75)] FindUser = 75,
            /// <summary>
            /// ForwardBattleBet to ForwardBattleVSTable take 76 to 87 and pair with fields 91 to
            /// 102, though the last three appear in a different order here than among the fields.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleBet", Value=76)] ForwardBattleBet = 76,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleBetInfo", Value=77)] ForwardBattleBetInfo = 77,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleFight", Value=78)] ForwardBattleFight = 78,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleGetUserAllBet", Value=79)] ForwardBattleGetUserAllBet = 79,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleHall", Value=80)] ForwardBattleHall = 80,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleJoin", Value=81)] ForwardBattleJoin = 81,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleLayout", Value=82)] ForwardBattleLayout = 82,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleRank", Value=83)] ForwardBattleRank = 83,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleRefresh", Value=84)] ForwardBattleRefresh = 84,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleViewLayout", Value=85)] ForwardBattleViewLayout = 85,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleVSReplay", Value=86)] ForwardBattleVSReplay = 86,
            [global::ProtoBuf.ProtoEnum(Name=@"ForwardBattleVSTable", Value=87)] ForwardBattleVSTable = 87,
            /// <summary>
            /// No field of this class has this name, so a message with this action has no named
            /// payload member to carry it.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_MAKE_PRIVATE_REQ", Value=88)] FRIEND_MAKE_PRIVATE_REQ = 88,
            [global::ProtoBuf.ProtoEnum(Name=@"FriendAddBlack", Value=89)] FriendAddBlack = 89,
            [global::ProtoBuf.ProtoEnum(Name=@"FriendOptGift", Value=90)] FriendOptGift = 90,
            [global::ProtoBuf.ProtoEnum(Name=@"FriendRemBlack", Value=91)] FriendRemBlack = 91,
            /// <summary>
            /// The g_ members run 92 to 119, twenty-eight in all, and pair by name with the equip,
            /// gem, instance, item, red envelope, resortBag, starChestOpen, synthesisEquip,
            /// useGoldenFinger and useMasteryItem fields.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipBreakOut", Value=92)] g_equipBreakOut = 92,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipDecompose", Value=93)] g_equipDecompose = 93,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipEnhance", Value=94)] g_equipEnhance = 94,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipLegendUpgrade", Value=95)] g_equipLegendUpgrade = 95,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipReset", Value=96)] g_equipReset = 96,
            [global::ProtoBuf.ProtoEnum(Name=@"g_equipUpgrade", Value=97)] g_equipUpgrade = 97,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemDecompose", Value=98)] g_gemDecompose = 98,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemFragmentSynthesis", Value=99)] g_gemFragmentSynthesis = 99,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemInlay", Value=100)] g_gemInlay = 100,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemSynthesis", Value=101)] g_gemSynthesis = 101,
            [global::ProtoBuf.ProtoEnum(Name=@"g_gemUnInlay", Value=102)] g_gemUnInlay = 102,
            [global::ProtoBuf.ProtoEnum(Name=@"g_instanceReset", Value=103)] g_instanceReset = 103,
            [global::ProtoBuf.ProtoEnum(Name=@"g_instanceSweep", Value=104)] g_instanceSweep = 104,
            [global::ProtoBuf.ProtoEnum(Name=@"g_itemBuy", Value=105)] g_itemBuy = 105,
            [global::ProtoBuf.ProtoEnum(Name=@"g_itemSell", Value=106)] g_itemSell = 106,
            [global::ProtoBuf.ProtoEnum(Name=@"g_itemUse", Value=107)] g_itemUse = 107,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceGetAllView", Value=108)] g_redEnvelopeForAllianceGetAllView = 108,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceGetLotteryView", Value=109)] g_redEnvelopeForAllianceGetLotteryView = 109,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceLotteryOpen", Value=110)] g_redEnvelopeForAllianceLotteryOpen = 110,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceOpen", Value=111)] g_redEnvelopeForAllianceOpen = 111,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForAllianceSend", Value=112)] g_redEnvelopeForAllianceSend = 112,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForPlayerOpen", Value=113)] g_redEnvelopeForPlayerOpen = 113,
            [global::ProtoBuf.ProtoEnum(Name=@"g_redEnvelopeForPlayerSend", Value=114)] g_redEnvelopeForPlayerSend = 114,
            [global::ProtoBuf.ProtoEnum(Name=@"g_resortBag", Value=115)] g_resortBag = 115,
            [global::ProtoBuf.ProtoEnum(Name=@"g_starChestOpen", Value=116)] g_starChestOpen = 116,
            [global::ProtoBuf.ProtoEnum(Name=@"g_synthesisEquip", Value=117)] g_synthesisEquip = 117,
            [global::ProtoBuf.ProtoEnum(Name=@"g_useGoldenFinger", Value=118)] g_useGoldenFinger = 118,
            [global::ProtoBuf.ProtoEnum(Name=@"g_useMasteryItem", Value=119)] g_useMasteryItem = 119,
            /// <summary>
            /// No field of this class has this name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GATHER_REQ", Value=120)] GATHER_REQ = 120,
            /// <summary>
            /// Unlike the g_gem members above, the gem shop members use mixed case; they pair with
            /// fields 109 and 110.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GemShopExchange", Value=121)] GemShopExchange = 121,
            [global::ProtoBuf.ProtoEnum(Name=@"GemShopRefresh", Value=122)] GemShopRefresh = 122,
            [global::ProtoBuf.ProtoEnum(Name=@"GetActivationCodeReward", Value=123)] GetActivationCodeReward = 123,
            [global::ProtoBuf.ProtoEnum(Name=@"GetActivityReward", Value=124)] GetActivityReward = 124,
            [global::ProtoBuf.ProtoEnum(Name=@"GetDailyTaskReward", Value=125)] GetDailyTaskReward = 125,
            [global::ProtoBuf.ProtoEnum(Name=@"GetFriendGift", Value=126)] GetFriendGift = 126,
            [global::ProtoBuf.ProtoEnum(Name=@"GetRaidTowerTopRank", Value=127)] GetRaidTowerTopRank = 127,
            [global::ProtoBuf.ProtoEnum(Name=@"GetRandomUser", Value=128)] GetRandomUser = 128,
            [global::ProtoBuf.ProtoEnum(Name=@"GetTaskReward", Value=129)] GetTaskReward = 129,
            [global::ProtoBuf.ProtoEnum(Name=@"InstanceFight", Value=130)] InstanceFight = 130,
            [global::ProtoBuf.ProtoEnum(Name=@"InstancePrepare", Value=131)] InstancePrepare = 131,
            [global::ProtoBuf.ProtoEnum(Name=@"InviteFriend", Value=132)] InviteFriend = 132,
            [global::ProtoBuf.ProtoEnum(Name=@"LayoutArmy", Value=133)] LayoutArmy = 133,
            /// <summary>
            /// No field has this exact name; the mail operation call pairs with PB_MAIL_OPERATION
            /// at 161 instead.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"MAIL", Value=134)] MAIL = 134,
            /// <summary>
            /// The only member written wholly in lower case; no field has this name, and the
            /// ProtoEnum Name keeps the same spelling.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"mojo_modify_name", Value=135)] mojo_modify_name = 135,
            [global::ProtoBuf.ProtoEnum(Name=@"MysteryAutoRefresh", Value=136)] MysteryAutoRefresh = 136,
            [global::ProtoBuf.ProtoEnum(Name=@"MysteryRefresh", Value=137)] MysteryRefresh = 137,
            [global::ProtoBuf.ProtoEnum(Name=@"MysteryShopExchange", Value=138)] MysteryShopExchange = 138,
            [global::ProtoBuf.ProtoEnum(Name=@"Pay3PartyReceipt", Value=139)] Pay3PartyReceipt = 139,
            /// <summary>
            /// The PB_ members take 140 to 187 and pair with fields spread from arenaGrabFight (41)
            /// to visitArmyLayout (198), so their gap to the field numbers changes from group to
            /// group.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"PB_ARENA_GRAB_FIGHT", Value=140)] PB_ARENA_GRAB_FIGHT = 140,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_ARENA_PVP_FIGHT", Value=141)] PB_ARENA_PVP_FIGHT = 141,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_CONVERT_SOUL_TO_HERO", Value=142)] PB_CONVERT_SOUL_TO_HERO = 142,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_DESTINY_UPGRADE", Value=143)] PB_DESTINY_UPGRADE = 143,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_ENHANCE_HERO_ALL_EQUIP", Value=144)] PB_ENHANCE_HERO_ALL_EQUIP = 144,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_ENHANCE_HERO_SKILL", Value=145)] PB_ENHANCE_HERO_SKILL = 145,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_EQUIP_HERO", Value=146)] PB_EQUIP_HERO = 146,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_EQUIP_RUNE", Value=147)] PB_EQUIP_RUNE = 147,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_EVOLVE_HERO", Value=148)] PB_EVOLVE_HERO = 148,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_FIND_ARENA_GRAB_OPPS", Value=149)] PB_FIND_ARENA_GRAB_OPPS = 149,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_FIND_PVP_OPPONENT", Value=150)] PB_FIND_PVP_OPPONENT = 150,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_FORMATION_ENHANCE", Value=151)] PB_FORMATION_ENHANCE = 151,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_FORMATION_SYNTHESIS", Value=152)] PB_FORMATION_SYNTHESIS = 152,
            /// <summary>
            /// The spelling REANK is kept in both the member and its ProtoEnum Name; lookups by
            /// name must use it as written, while the wire carries only 153.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"PB_GET_PVP_TOP_REANK", Value=153)] PB_GET_PVP_TOP_REANK = 153,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_BREAK_OUT", Value=154)] PB_HERO_BREAK_OUT = 154,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_CAN_FIGHT", Value=155)] PB_HERO_CAN_FIGHT = 155,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_ENTER_FORMATION", Value=156)] PB_HERO_ENTER_FORMATION = 156,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_EQUIP_FORMATION", Value=157)] PB_HERO_EQUIP_FORMATION = 157,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_RESET", Value=158)] PB_HERO_RESET = 158,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_SKILL_RESET", Value=159)] PB_HERO_SKILL_RESET = 159,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_HERO_SOLDIER_UPGRADE", Value=160)] PB_HERO_SOLDIER_UPGRADE = 160,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MAIL_OPERATION", Value=161)] PB_MAIL_OPERATION = 161,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MAIN_HERO_ACTIVE_SKILL", Value=162)] PB_MAIN_HERO_ACTIVE_SKILL = 162,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MAIN_HERO_OPEN_SKILL", Value=163)] PB_MAIN_HERO_OPEN_SKILL = 163,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MARK_HIGH_LIGHT_MESSAGE", Value=164)] PB_MARK_HIGH_LIGHT_MESSAGE = 164,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_FIGHT", Value=165)] PB_MISTY_FIGHT = 165,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_GET_REWARD", Value=166)] PB_MISTY_GET_REWARD = 166,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_INSTANCE_LOCK", Value=167)] PB_MISTY_INSTANCE_LOCK = 167,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_INSTANCE_PASSREWARD_INSTANCE", Value=168)] PB_MISTY_INSTANCE_PASSREWARD_INSTANCE = 168,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_INVITE", Value=169)] PB_MISTY_INVITE = 169,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_INVITE_REFRESH", Value=170)] PB_MISTY_INVITE_REFRESH = 170,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_PREPARE", Value=171)] PB_MISTY_PREPARE = 171,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_RANK", Value=172)] PB_MISTY_RANK = 172,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MISTY_RESET", Value=173)] PB_MISTY_RESET = 173,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_MYSTERY_SUMMON", Value=174)] PB_MYSTERY_SUMMON = 174,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_PROMOTE_HERO", Value=175)] PB_PROMOTE_HERO = 175,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_RECRUIT_HERO", Value=176)] PB_RECRUIT_HERO = 176,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SACRIFICE_HERO", Value=177)] PB_SACRIFICE_HERO = 177,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SEND_ALLIANCE_MAIL", Value=178)] PB_SEND_ALLIANCE_MAIL = 178,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SEND_CLIENT_ERROR_MESSAGE", Value=179)] PB_SEND_CLIENT_ERROR_MESSAGE = 179,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SEND_MAIL", Value=180)] PB_SEND_MAIL = 180,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SET_EVALUATION_LINK_RESULT_MESSAGE", Value=181)] PB_SET_EVALUATION_LINK_RESULT_MESSAGE = 181,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SHOP_EXCHANGE_MESSAGE", Value=182)] PB_SHOP_EXCHANGE_MESSAGE = 182,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SHOP_REFRESH_MESSAGE", Value=183)] PB_SHOP_REFRESH_MESSAGE = 183,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SYNC_MESSAGE", Value=184)] PB_SYNC_MESSAGE = 184,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_SYNTHESIS_ARTIFACT", Value=185)] PB_SYNTHESIS_ARTIFACT = 185,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_UN_EQUIP_HERO", Value=186)] PB_UN_EQUIP_HERO = 186,
            [global::ProtoBuf.ProtoEnum(Name=@"PB_VISIT_ARMY_LAYOUT", Value=187)] PB_VISIT_ARMY_LAYOUT = 187,
            /// <summary>
            /// RaidInstanceFight to RaidTowerSweep (188 to 192) pair with fields 161 to 165, a gap
            /// of 27.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"RaidInstanceFight", Value=188)] RaidInstanceFight = 188,
            [global::ProtoBuf.ProtoEnum(Name=@"RaidInstancePrepare", Value=189)] RaidInstancePrepare = 189,
            [global::ProtoBuf.ProtoEnum(Name=@"RaidTowerFight", Value=190)] RaidTowerFight = 190,
            [global::ProtoBuf.ProtoEnum(Name=@"RaidTowerPrepare", Value=191)] RaidTowerPrepare = 191,
            [global::ProtoBuf.ProtoEnum(Name=@"RaidTowerSweep", Value=192)] RaidTowerSweep = 192,
            [global::ProtoBuf.ProtoEnum(Name=@"RejectInvite", Value=193)] RejectInvite = 193,
            /// <summary>
            /// The RPC_ members take 194 to 204; the last five pair with fields 200 to 204 at the
            /// same numbers, while the rest pair with fields from 114 to 197.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_GET_ACTIVITY_RANK", Value=194)] RPC_GET_ACTIVITY_RANK = 194,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_GET_ACTIVITY_REWARD", Value=195)] RPC_GET_ACTIVITY_REWARD = 195,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_GET_GUIDE_TASK_REWARD", Value=196)] RPC_GET_GUIDE_TASK_REWARD = 196,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_GET_NEWER_TASK_REWARD", Value=197)] RPC_GET_NEWER_TASK_REWARD = 197,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_REFRESH_ACTIVITY", Value=198)] RPC_REFRESH_ACTIVITY = 198,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_VERIFY_USER_PHONE_CODE", Value=199)] RPC_VERIFY_USER_PHONE_CODE = 199,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WECHAT_SHARE", Value=200)] RPC_WECHAT_SHARE = 200,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WISH_SHOP_BUY", Value=201)] RPC_WISH_SHOP_BUY = 201,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WISH_SHOP_GETREWARD", Value=202)] RPC_WISH_SHOP_GETREWARD = 202,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WISH_SHOP_REFRESH", Value=203)] RPC_WISH_SHOP_REFRESH = 203,
            [global::ProtoBuf.ProtoEnum(Name=@"RPC_WISH_SHOP_SELECT", Value=204)] RPC_WISH_SHOP_SELECT = 204,
            /// <summary>
            /// No field of this class has this name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"USER", Value=205)] USER = 205,
            [global::ProtoBuf.ProtoEnum(Name=@"VisitUser", Value=206)] VisitUser = 206,
            /// <summary>
            /// The world boss members break the case-insensitive name order followed above, Replay
            /// (208) coming before Refresh (209) and GetReward (211) after Revive, so new members
            /// go at the end with new numbers rather than in name order.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"WorldBossFight", Value=207)] WorldBossFight = 207,
            [global::ProtoBuf.ProtoEnum(Name=@"WorldBossReplay", Value=208)] WorldBossReplay = 208,
            [global::ProtoBuf.ProtoEnum(Name=@"WorldBossRefresh", Value=209)] WorldBossRefresh = 209,
            [global::ProtoBuf.ProtoEnum(Name=@"WorldBossRevive", Value=210)] WorldBossRevive = 210,
            /// <summary>
            /// Highest value in use; a new member takes 212 or above, since changing an existing
            /// value would change what stored or sent data means.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"WorldBossGetReward", Value=211)] WorldBossGetReward = 211,
        }

        /// <summary>
        /// Fields in incoming data that this class does not declare, such as numbers above 210, are
        /// kept here and written back out with the message.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference; Extensible creates the store only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
