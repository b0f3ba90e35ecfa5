using LittleEmpire2.Base.NetWork;
using LittleEmpire2.GameLogic.HttpMsgHandle;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using rpc;

namespace LittleEmpire2.GameLogic.NetWork
{
	/// <summary>
	/// Registers the handler of each request that goes through HttpManager.Request, by its action.
	/// </summary>
	public class HttpMsgFact
	{
		public static void Build(HttpMsgMgr mgr)
		{
			mgr.Register(PBBaseMessage.Action.ALLIANCE_CREATE, HttpAllianceHandle.HandleAllianceCreateResponse);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_SEARCH_NAME, HttpAllianceHandle.HandleAllianceSearchNameResponse);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_GET_RANK, HttpAllianceHandle.HandleGetAllianceListByRankResponse);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_REFRESH, HttpAllianceHandle.HandleGetAllianceListByRandomResponse);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_REQUEST_JOIN, HttpAllianceHandle.HandlePBAllianceRequestJoinMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_CANCEL_REQUEST_JOIN, HttpAllianceHandle.HandlePBAllianceCancelRequestJoinMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_GET_APPLICANTS, HttpAllianceHandle.HandlePBAllianceGetApplicantsMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_DENY_REQUEST, HttpAllianceHandle.HandlePBAllianceDenyRequestMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_ALLOW_REQUEST, HttpAllianceHandle.HandlePBAllianceAllowRequestMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_DISMISS, HttpAllianceHandle.HandlePBAllianceDismissMemberMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_PROMOTION, HttpAllianceHandle.HandlePBAlliancePromotionMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_DEMOTION, HttpAllianceHandle.HandlePBAllianceDemotionMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_CHANGE_ALLIANCE_CHIEF, HttpAllianceHandle.HandlePBAllianceChangeAllianceChiefMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_CHANGE_ICON, HttpAllianceHandle.HandlePBAllianceChangeIconMessageMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_WAR_SELECT_PLAYER, HttpAllianceHandle.HandlePBAllianceWarSelectPlayerMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_WAR_LAYOUT, HttpAllianceHandle.HandlePBAllianceWarLayoutMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_WAR_REPLAY, HttpAllianceHandle.HandlePBAllianceWarReplayMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_WAR_REPORT_DETAIL, HttpAllianceHandle.HandlePBAllianceWarReportDetailMessage);
			mgr.Register(PBBaseMessage.Action.ALLIANCE_WAR_REPORT_LIST, HttpAllianceHandle.HandlePBAllianceWarReportListMessage);
			mgr.Register(PBBaseMessage.Action.ArenaPVPFight, HttpBattleHandle.HandleArenaPVPFightMessageResponse);
			mgr.Register(PBBaseMessage.Action.PB_ARENA_PVP_FIGHT, HttpBattleHandle.HandleArenaPVPFightMessageResponse);
			mgr.Register(PBBaseMessage.Action.InstancePrepare, HttpBattleHandle.HandlePBInstancePrepareMessageResponse);
			mgr.Register(PBBaseMessage.Action.InstanceFight, HttpBattleHandle.HandlePBInstanceFightMessageResponse);
			mgr.Register(PBBaseMessage.Action.RaidInstancePrepare, HttpBattleHandle.HandlePBRaidInstancePrepareMessage);
			mgr.Register(PBBaseMessage.Action.RaidInstanceFight, HttpBattleHandle.HandlePBRaidInstanceFightMessage);
			mgr.Register(PBBaseMessage.Action.RaidTowerFight, HttpBattleHandle.HandleTowerRaidFightMessage);
			mgr.Register(PBBaseMessage.Action.PB_SEND_CLIENT_ERROR_MESSAGE, HttpErrorReportHandler.HandleExceptionMessage);
			mgr.Register(PBBaseMessage.Action.g_resortBag, HttpItemHandle.HandleBagResortResponse);
			mgr.Register(PBBaseMessage.Action.g_itemSell, HttpItemHandle.HandleSellBagItemResponse);
			mgr.Register(PBBaseMessage.Action.g_synthesisEquip, HttpItemHandle.HandleEquipFragmentSynthesisResponse);
			mgr.Register(PBBaseMessage.Action.g_equipEnhance, HttpItemHandle.HandleEquipEnhanceResponse);
			mgr.Register(PBBaseMessage.Action.g_equipDecompose, HttpItemHandle.HandleEquipDecomposeResponse);
			mgr.Register(PBBaseMessage.Action.g_equipUpgrade, HttpItemHandle.HandleEquipUpgradeMessageResponse);
			mgr.Register(PBBaseMessage.Action.g_gemSynthesis, HttpItemHandle.HandleGemSynthesisResponse);
			mgr.Register(PBBaseMessage.Action.g_gemFragmentSynthesis, HttpItemHandle.HandleGemFragmentSynthesisResponse);
			mgr.Register(PBBaseMessage.Action.g_gemInlay, HttpItemHandle.HandleGemInlayResponse);
			mgr.Register(PBBaseMessage.Action.g_gemUnInlay, HttpItemHandle.HandleGemUnInlayResponse);
			mgr.Register(PBBaseMessage.Action.g_gemDecompose, HttpItemHandle.HandleGemDecomposeResponse);
			mgr.Register(PBBaseMessage.Action.g_useGoldenFinger, HttpItemHandle.HandleGoldFingerResponse);
			mgr.Register(PBBaseMessage.Action.g_itemBuy, HttpItemHandle.HandleBuyItemResponse);
			mgr.Register(PBBaseMessage.Action.g_itemUse, HttpItemHandle.HandlePBItemUseMessage);
			mgr.Register(PBBaseMessage.Action.PB_FIND_ARENA_GRAB_OPPS, HttpLootlistHandler.HandleLootListResponse);
			mgr.Register(PBBaseMessage.Action.PB_GET_PVP_TOP_REANK, HttpPvpHandle.HandleGetPVPTopRankResponse);
			mgr.Register(PBBaseMessage.Action.PB_FIND_PVP_OPPONENT, HttpPvpHandle.HandleFindPVPOpponentResponse);
			mgr.Register(PBBaseMessage.Action.ChangeIcon, HttpSocialHandle.HandleChangeHeadIconResponse);
			mgr.Register(PBBaseMessage.Action.FindUser, HttpSocialHandle.HandleFindUserResponse);
			mgr.Register(PBBaseMessage.Action.VisitUser, HttpSocialHandle.HandleVisitUserResponse);
			mgr.Register(PBBaseMessage.Action.GetFriendGift, HttpSocialHandle.HandleGetFriendGiftListResponse);
			mgr.Register(PBBaseMessage.Action.FriendOptGift, HttpSocialHandle.HandleOptFriendGiftResponse);
			mgr.Register(PBBaseMessage.Action.GetRandomUser, HttpSocialHandle.HandleGetAroundPlayerListResponse);
			mgr.Register(PBBaseMessage.Action.InviteFriend, HttpSocialHandle.HandleAddFriendResponse);
			mgr.Register(PBBaseMessage.Action.GetTaskReward, Http_Building_Handler.HandleCompleteTaskResponse);
			mgr.Register(PBBaseMessage.Action.GetDailyTaskReward, Http_Building_Handler.HandleCompleteDailyTaskResponse);
			mgr.Register(PBBaseMessage.Action.PB_VISIT_ARMY_LAYOUT, Http_HeroManagemnet_Handle.HandleVisitArmyLayeroutResponse);
			mgr.Register(PBBaseMessage.Action.PB_RECRUIT_HERO, Http_HeroManagemnet_Handle.HandleHeroRecuritResponse);
			mgr.Register(PBBaseMessage.Action.PB_MYSTERY_SUMMON, Http_HeroManagemnet_Handle.HandleMysteryRecuritResponse);
			mgr.Register(PBBaseMessage.Action.PB_PROMOTE_HERO, Http_HeroManagemnet_Handle.HandleHeroPromoteResponse);
			mgr.Register(PBBaseMessage.Action.PB_EVOLVE_HERO, Http_HeroManagemnet_Handle.HandleHeroEvolveResponse);
			mgr.Register(PBBaseMessage.Action.PB_HERO_CAN_FIGHT, Http_HeroManagemnet_Handle.HandlePBHeroCanFightMessage);
			mgr.Register(PBBaseMessage.Action.PB_CONVERT_SOUL_TO_HERO, Http_HeroManagemnet_Handle.HandlePBConvertSoulToHeroMessage);
			mgr.Register(PBBaseMessage.Action.PB_EQUIP_HERO, Http_HeroManagemnet_Handle.HandlePBEquipHeroMessage);
			mgr.Register(PBBaseMessage.Action.PB_UN_EQUIP_HERO, Http_HeroManagemnet_Handle.HandlePBUnEquipHeroMessage);
			mgr.Register(PBBaseMessage.Action.PB_ENHANCE_HERO_SKILL, Http_HeroManagemnet_Handle.HandlePBEnhanceHeroSkillMessage);
			mgr.Register(PBBaseMessage.Action.PB_ENHANCE_HERO_ALL_EQUIP, Http_HeroManagemnet_Handle.HandlePBEnhanceHeroAllEquipMessage);
			mgr.Register(PBBaseMessage.Action.ACTION_EDIT_PASSWORD, Http_Login_Handle.HandleChangePasswordRequest);
			mgr.Register(PBBaseMessage.Action.ACTION_SELECT_HERO, Http_Login_Handle.HandleChooseHeroRequest);
			mgr.Register(PBBaseMessage.Action.ACTION_RECOVER_ACCOUNT, Http_Login_Handle.HandleRecoverAccountRequest);
			mgr.Register(PBBaseMessage.Action.ACTION_CHECK_VERSION, Http_Login_Handle.HandlePBCheckVersionMessage);
			mgr.Register(PBBaseMessage.Action.ACTION_REGISTER_IOS_NOTE, Http_Login_Handle.HandleRegisterIOSNoteRequest);
			mgr.Register(PBBaseMessage.Action.ARTIFACT_ENHANCE, HttpArtifactHandler.HandleArtifactEnhanceResponse);
			mgr.Register(PBBaseMessage.Action.CrusadeChooseOpponent, HttpCrusadeHandler.HandlePBCrusadeChooseOpponentMessage);
			mgr.Register(PBBaseMessage.Action.CrusadeFightNew, HttpCrusadeHandler.HandlePBCrusadeFightNewMessage);
			mgr.Register(PBBaseMessage.Action.CrusadeFriend, HttpCrusadeHandler.HandlePBCrusadeFriendMessage);
			mgr.Register(PBBaseMessage.Action.g_starChestOpen, HttpInstanceMsgHandler.HandleStarChestOpenRequest);
			mgr.Register(PBBaseMessage.Action.g_instanceReset, HttpInstanceMsgHandler.HandleChallengeResetRequest);
			mgr.Register(PBBaseMessage.Action.g_instanceSweep, HttpInstanceMsgHandler.HandleSweepRequest);
			mgr.Register(PBBaseMessage.Action.MysteryShopExchange, HttpShopHandler.HandleMysteryShopExchangeResponse);
			mgr.Register(PBBaseMessage.Action.GemShopExchange, HttpShopHandler.HandleGemShopExchangeResponse);
			mgr.Register(PBBaseMessage.Action.MysteryAutoRefresh, HttpShopHandler.HandleMysteryShopAutoRefereshResponse);
			mgr.Register(PBBaseMessage.Action.MysteryRefresh, HttpShopHandler.HandleMysteryShopRefereshResponse);
			mgr.Register(PBBaseMessage.Action.GemShopRefresh, HttpShopHandler.HandleGemShopRefereshResponse);
			mgr.Register(PBBaseMessage.Action.CrusadeShopRefresh, HttpShopHandler.HandleCrusadeShopRefereshResponse);
			mgr.Register(PBBaseMessage.Action.CreatePaymentOrder, HttpShopHandler.HandleMysteryShopGetOrderIdResponse);
			mgr.Register(PBBaseMessage.Action.Pay3PartyReceipt, HttpShopHandler.HandleMysteryShopVerifyAppStoreReceiptResponse);
			mgr.Register(PBBaseMessage.Action.ArenaShopExchange, HttpShopHandler.HandleBattleShopExhcangeResponse);
			mgr.Register(PBBaseMessage.Action.AllianceShopExchange, HttpShopHandler.HandleAllianceShopExhcangeResponse);
			mgr.Register(PBBaseMessage.Action.CrusadeShopExchange, HttpShopHandler.HandleCrusadeShopExhcangeResponse);
			mgr.Register(PBBaseMessage.Action.GetActivityReward, HttpShopHandler.HandleGetActivityRewardResponse);
			mgr.Register(PBBaseMessage.Action.BuyVipReward, HttpShopHandler.HandleBuyVipGiftResponse);
			mgr.Register(PBBaseMessage.Action.GetActivationCodeReward, HttpShopHandler.HandleChargeRewardResponse);
			mgr.Register(PBBaseMessage.Action.BuyOnSaleItem, HttpShopHandler.HandleOnSaleBuyResponse);
		}
	}
}
