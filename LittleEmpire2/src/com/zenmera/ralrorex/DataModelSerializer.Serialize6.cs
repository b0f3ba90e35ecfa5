/*
 * Sends an object to the Write method of its serializer class, chosen by an integer key, for one
 * slice of the DataModelSerializer type model. The caller passes the key, an object of the type
 * tied to that key, and the ProtoWriter that receives the output. Each case casts obj to its
 * declared type and passes it and the writer to that type's serializer class, which writes the
 * fields. Message classes go through a reference cast. Enum types are first unboxed as int and
 * then converted to the enum. The method keeps no state of its own, and everything it produces
 * goes into the ProtoWriter shared with the chosen Write.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace com.zenmera.ralrorex
{
public sealed partial class DataModelSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes obj to protoWriter using the serializer chosen by key. This method covers only keys
    /// 768 to 895. The sibling SerializeN methods of this partial class handle the other ranges.
    /// Each key is tied to exactly one type, so inserting, removing or reordering a case shifts the
    /// type-to-key mapping. Keys held anywhere else in the model would then pick the wrong
    /// serializer.
    /// </summary>
    public void Serialize6(int key, object obj, ProtoWriter protoWriter)
    {
        // There is no default branch. A key outside 768 to 895 matches no case, so the method
        // returns without writing anything and without throwing, and the caller is not told that
        // obj was skipped.
        switch (key)
        {
            // Each case returns at once after its single Write call, so exactly one serializer
            // runs per call. If obj is not the type tied to the key, the reference cast throws
            // InvalidCastException before anything reaches protoWriter.
            case 768:
                // Each serializer class name is the namespace-qualified type name with its nesting
                // dots removed and Serializer appended. Here PBUnEquipHeroMessage.PBResponse
                // becomes PBUnEquipHeroMessagePBResponseSerializer.
                rpc.PBUnEquipHeroMessagePBResponseSerializer.Write((rpc.PBUnEquipHeroMessage.PBResponse)obj, protoWriter);
                return;
            // From here the rpc messages are grouped by outer message. The outer class comes
            // first, then its nested types in name order, each on the next key. For example,
            // PBUseMasteryItemMessage is 773, its PBRequest is 774 and its PBResponse is 775.
            case 769:
                rpc.PBUseGoldenFingerMessageSerializer.Write((rpc.PBUseGoldenFingerMessage)obj, protoWriter);
                return;
            // PBGoldInfo sorts before PBRequest, so it takes key 770 between the outer class and
            // the request. The golden finger group therefore spans four keys, 769 to 772, instead
            // of three.
            case 770:
                rpc.PBUseGoldenFingerMessagePBGoldInfoSerializer.Write((rpc.PBUseGoldenFingerMessage.PBGoldInfo)obj, protoWriter);
                return;
            // The request of a group always comes one key before its response. Here 771 is the
            // request and 772 is the response for the same outer message.
            case 771:
                rpc.PBUseGoldenFingerMessagePBRequestSerializer.Write((rpc.PBUseGoldenFingerMessage.PBRequest)obj, protoWriter);
                return;
            case 772:
                rpc.PBUseGoldenFingerMessagePBResponseSerializer.Write((rpc.PBUseGoldenFingerMessage.PBResponse)obj, protoWriter);
                return;
            // The mastery item group has no extra nested types, so it spans three keys, 773 to
            // 775. The next group starts at 776.
            case 773:
                rpc.PBUseMasteryItemMessageSerializer.Write((rpc.PBUseMasteryItemMessage)obj, protoWriter);
                return;
            case 774:
                rpc.PBUseMasteryItemMessagePBRequestSerializer.Write((rpc.PBUseMasteryItemMessage.PBRequest)obj, protoWriter);
                return;
            case 775:
                rpc.PBUseMasteryItemMessagePBResponseSerializer.Write((rpc.PBUseMasteryItemMessage.PBResponse)obj, protoWriter);
                return;
            // The phone code group spans keys 776 to 778, in the order outer message, PBRequest,
            // PBResponse.
            case 776:
                rpc.PBVerifyUserPhoneCodeMessageSerializer.Write((rpc.PBVerifyUserPhoneCodeMessage)obj, protoWriter);
                return;
            case 777:
                rpc.PBVerifyUserPhoneCodeMessagePBRequestSerializer.Write((rpc.PBVerifyUserPhoneCodeMessage.PBRequest)obj, protoWriter);
                return;
            case 778:
                rpc.PBVerifyUserPhoneCodeMessagePBResponseSerializer.Write((rpc.PBVerifyUserPhoneCodeMessage.PBResponse)obj, protoWriter);
                return;
            // The army layout visit group spans 779 to 781, and the user visit group follows at
            // 782 to 784. The two are separated only by name order, because
            // PBVisitArmyLayoutMessage sorts before PBVisitUserMessage.
            case 779:
                rpc.PBVisitArmyLayoutMessageSerializer.Write((rpc.PBVisitArmyLayoutMessage)obj, protoWriter);
                return;
            case 780:
                rpc.PBVisitArmyLayoutMessagePBRequestSerializer.Write((rpc.PBVisitArmyLayoutMessage.PBRequest)obj, protoWriter);
                return;
            case 781:
                rpc.PBVisitArmyLayoutMessagePBResponseSerializer.Write((rpc.PBVisitArmyLayoutMessage.PBResponse)obj, protoWriter);
                return;
            case 782:
                rpc.PBVisitUserMessageSerializer.Write((rpc.PBVisitUserMessage)obj, protoWriter);
                return;
            case 783:
                rpc.PBVisitUserMessagePBRequestSerializer.Write((rpc.PBVisitUserMessage.PBRequest)obj, protoWriter);
                return;
            case 784:
                rpc.PBVisitUserMessagePBResponseSerializer.Write((rpc.PBVisitUserMessage.PBResponse)obj, protoWriter);
                return;
            // The share group spans keys 785 to 787, with no nested types besides PBRequest and
            // PBResponse.
            case 785:
                rpc.PBWechatShareMessageSerializer.Write((rpc.PBWechatShareMessage)obj, protoWriter);
                return;
            case 786:
                rpc.PBWechatShareMessagePBRequestSerializer.Write((rpc.PBWechatShareMessage.PBRequest)obj, protoWriter);
                return;
            case 787:
                rpc.PBWechatShareMessagePBResponseSerializer.Write((rpc.PBWechatShareMessage.PBResponse)obj, protoWriter);
                return;
            // The four wish shop groups take twelve keys, 788 to 799. They are BuyItem, GetReward,
            // Refresh and SelectItem, in name order, three keys each.
            case 788:
                rpc.PBWishShopBuyItemMessageSerializer.Write((rpc.PBWishShopBuyItemMessage)obj, protoWriter);
                return;
            case 789:
                rpc.PBWishShopBuyItemMessagePBRequestSerializer.Write((rpc.PBWishShopBuyItemMessage.PBRequest)obj, protoWriter);
                return;
            case 790:
                rpc.PBWishShopBuyItemMessagePBResponseSerializer.Write((rpc.PBWishShopBuyItemMessage.PBResponse)obj, protoWriter);
                return;
            case 791:
                rpc.PBWishShopGetRewardMessageSerializer.Write((rpc.PBWishShopGetRewardMessage)obj, protoWriter);
                return;
            case 792:
                rpc.PBWishShopGetRewardMessagePBRequestSerializer.Write((rpc.PBWishShopGetRewardMessage.PBRequest)obj, protoWriter);
                return;
            case 793:
                rpc.PBWishShopGetRewardMessagePBResponseSerializer.Write((rpc.PBWishShopGetRewardMessage.PBResponse)obj, protoWriter);
                return;
            // The refresh group lies at 794 to 796, between GetReward at 791 to 793 and SelectItem
            // at 797 to 799.
            case 794:
                rpc.PBWishShopRefreshMessageSerializer.Write((rpc.PBWishShopRefreshMessage)obj, protoWriter);
                return;
            case 795:
                rpc.PBWishShopRefreshMessagePBRequestSerializer.Write((rpc.PBWishShopRefreshMessage.PBRequest)obj, protoWriter);
                return;
            case 796:
                rpc.PBWishShopRefreshMessagePBResponseSerializer.Write((rpc.PBWishShopRefreshMessage.PBResponse)obj, protoWriter);
                return;
            case 797:
                rpc.PBWishShopSelectItemMessageSerializer.Write((rpc.PBWishShopSelectItemMessage)obj, protoWriter);
                return;
            case 798:
                rpc.PBWishShopSelectItemMessagePBRequestSerializer.Write((rpc.PBWishShopSelectItemMessage.PBRequest)obj, protoWriter);
                return;
            case 799:
                rpc.PBWishShopSelectItemMessagePBResponseSerializer.Write((rpc.PBWishShopSelectItemMessage.PBResponse)obj, protoWriter);
                return;
            // The seven world boss groups take 800 to 820. They are Fight, GetReward, Prepare,
            // Rank, Refresh, Replay and Revive, with three keys each. For example, Rank is 809 to
            // 811, so 7 × 3 = 21 keys.
            case 800:
                rpc.PBWorldBossFightMessageSerializer.Write((rpc.PBWorldBossFightMessage)obj, protoWriter);
                return;
            case 801:
                rpc.PBWorldBossFightMessagePBRequestSerializer.Write((rpc.PBWorldBossFightMessage.PBRequest)obj, protoWriter);
                return;
            case 802:
                rpc.PBWorldBossFightMessagePBResponseSerializer.Write((rpc.PBWorldBossFightMessage.PBResponse)obj, protoWriter);
                return;
            case 803:
                rpc.PBWorldBossGetRewardMessageSerializer.Write((rpc.PBWorldBossGetRewardMessage)obj, protoWriter);
                return;
            case 804:
                rpc.PBWorldBossGetRewardMessagePBRequestSerializer.Write((rpc.PBWorldBossGetRewardMessage.PBRequest)obj, protoWriter);
                return;
            case 805:
                rpc.PBWorldBossGetRewardMessagePBResponseSerializer.Write((rpc.PBWorldBossGetRewardMessage.PBResponse)obj, protoWriter);
                return;
            case 806:
                rpc.PBWorldBossPrepareMessageSerializer.Write((rpc.PBWorldBossPrepareMessage)obj, protoWriter);
                return;
            case 807:
                rpc.PBWorldBossPrepareMessagePBRequestSerializer.Write((rpc.PBWorldBossPrepareMessage.PBRequest)obj, protoWriter);
                return;
            case 808:
                rpc.PBWorldBossPrepareMessagePBResponseSerializer.Write((rpc.PBWorldBossPrepareMessage.PBResponse)obj, protoWriter);
                return;
            // The Rank request is 810 and the Rank response is 811. Swapping them would pass a
            // response object to the request serializer, and the cast would then throw.
            case 809:
                rpc.PBWorldBossRankMessageSerializer.Write((rpc.PBWorldBossRankMessage)obj, protoWriter);
                return;
            case 810:
                rpc.PBWorldBossRankMessagePBRequestSerializer.Write((rpc.PBWorldBossRankMessage.PBRequest)obj, protoWriter);
                return;
            case 811:
                rpc.PBWorldBossRankMessagePBResponseSerializer.Write((rpc.PBWorldBossRankMessage.PBResponse)obj, protoWriter);
                return;
            case 812:
                rpc.PBWorldBossRefreshMessageSerializer.Write((rpc.PBWorldBossRefreshMessage)obj, protoWriter);
                return;
            case 813:
                rpc.PBWorldBossRefreshMessagePBRequestSerializer.Write((rpc.PBWorldBossRefreshMessage.PBRequest)obj, protoWriter);
                return;
            case 814:
                rpc.PBWorldBossRefreshMessagePBResponseSerializer.Write((rpc.PBWorldBossRefreshMessage.PBResponse)obj, protoWriter);
                return;
            case 815:
                rpc.PBWorldBossReplayMessageSerializer.Write((rpc.PBWorldBossReplayMessage)obj, protoWriter);
                return;
            case 816:
                rpc.PBWorldBossReplayMessagePBRequestSerializer.Write((rpc.PBWorldBossReplayMessage.PBRequest)obj, protoWriter);
                return;
            case 817:
                rpc.PBWorldBossReplayMessagePBResponseSerializer.Write((rpc.PBWorldBossReplayMessage.PBResponse)obj, protoWriter);
                return;
            // Keys 818 to 820 are the last rpc entries in this range. The next key moves to the
            // user_configs namespace.
            case 818:
                rpc.PBWorldBossReviveMessageSerializer.Write((rpc.PBWorldBossReviveMessage)obj, protoWriter);
                return;
            case 819:
                rpc.PBWorldBossReviveMessagePBRequestSerializer.Write((rpc.PBWorldBossReviveMessage.PBRequest)obj, protoWriter);
                return;
            case 820:
                rpc.PBWorldBossReviveMessagePBResponseSerializer.Write((rpc.PBWorldBossReviveMessage.PBResponse)obj, protoWriter);
                return;
            // user_configs comes before userconfigs because the underscore has a lower character
            // code than the letter c, so in ordinal order PBEvaluationConditionType takes 821,
            // ahead of every userconfigs type.
            case 821:
                // (int)obj unboxes, so obj must hold a boxed int or a boxed enum whose underlying
                // type is int. A null obj throws NullReferenceException, and a boxed long or short
                // throws InvalidCastException. The int is then converted to the enum with no range
                // check, so an undefined number still reaches Write.
                user_configs.PBEvaluationConditionTypeSerializer.Write((user_configs.PBEvaluationConditionType)(int)obj, protoWriter);
                return;
            case 822:
                // For class types, a null obj passes the reference cast unchanged. What happens on
                // null is therefore left to PBActivityConfSerializer.Write.
                userconfigs.PBActivityConfSerializer.Write((userconfigs.PBActivityConf)obj, protoWriter);
                return;
            case 823:
                // The nested enum PBActivityType follows its outer class PBActivityConf and sorts
                // before the nested class PBEntry at 824. It uses the same unbox-then-convert rule
                // as key 821.
                userconfigs.PBActivityConfPBActivityTypeSerializer.Write((userconfigs.PBActivityConf.PBActivityType)(int)obj, protoWriter);
                return;
            case 824:
                userconfigs.PBActivityConfPBEntrySerializer.Write((userconfigs.PBActivityConf.PBEntry)obj, protoWriter);
                return;
            case 825:
                // PBActivityRuleConf at 825 and PBActivityRuleExtraConf at 826 are separate
                // top-level classes that are next to each other only by name order. Neither is
                // nested in the other.
                userconfigs.PBActivityRuleConfSerializer.Write((userconfigs.PBActivityRuleConf)obj, protoWriter);
                return;
            case 826:
                userconfigs.PBActivityRuleExtraConfSerializer.Write((userconfigs.PBActivityRuleExtraConf)obj, protoWriter);
                return;
            case 827:
                userconfigs.PBGiftpackageConfSerializer.Write((userconfigs.PBGiftpackageConf)obj, protoWriter);
                return;
            case 828:
                userconfigs.PBMailConfSerializer.Write((userconfigs.PBMailConf)obj, protoWriter);
                return;
            // Although its name looks like the Conf classes around it, PBMailDataTypeConf is
            // handled as an enum here. obj is unboxed as int, so passing a PBMailDataTypeConf
            // object rather than a boxed number would throw.
            case 829:
                userconfigs.PBMailDataTypeConfSerializer.Write((userconfigs.PBMailDataTypeConf)(int)obj, protoWriter);
                return;
            case 830:
                userconfigs.PBMailLanguageConfSerializer.Write((userconfigs.PBMailLanguageConf)obj, protoWriter);
                return;
            case 831:
                userconfigs.PBMojoConfSerializer.Write((userconfigs.PBMojoConf)obj, protoWriter);
                return;
            case 832:
                userconfigs.PBMojoPriceConfSerializer.Write((userconfigs.PBMojoPriceConf)obj, protoWriter);
                return;
            // PBMojoPriceConf at 832 owns three nested enums on keys 833, 834 and 835:
            // PBCurrencyCode, PBPayMethod and PBPaySubmethod. Each one unboxes obj as int first.
            case 833:
                userconfigs.PBMojoPriceConfPBCurrencyCodeSerializer.Write((userconfigs.PBMojoPriceConf.PBCurrencyCode)(int)obj, protoWriter);
                return;
            case 834:
                userconfigs.PBMojoPriceConfPBPayMethodSerializer.Write((userconfigs.PBMojoPriceConf.PBPayMethod)(int)obj, protoWriter);
                return;
            case 835:
                userconfigs.PBMojoPriceConfPBPaySubmethodSerializer.Write((userconfigs.PBMojoPriceConf.PBPaySubmethod)(int)obj, protoWriter);
                return;
            case 836:
                // Key 836 is the last userconfigs type. The view namespace begins at 837.
                userconfigs.PBMysterySummonConfSerializer.Write((userconfigs.PBMysterySummonConf)obj, protoWriter);
                return;
            // BattleRoundState sorts before BattleState because R comes before S at the first
            // character where the names differ. Both are enums and are unboxed as int.
            case 837:
                view.BattleRoundStateSerializer.Write((view.BattleRoundState)(int)obj, protoWriter);
                return;
            case 838:
                view.BattleStateSerializer.Write((view.BattleState)(int)obj, protoWriter);
                return;
            case 839:
                view.ForwardBattleGameEventTypeSerializer.Write((view.ForwardBattleGameEventType)(int)obj, protoWriter);
                return;
            // ForwardChampionRound at 840 is an enum, but ForwardRoundReward at 841 is a class and
            // uses a reference cast. The form of the cast depends on the case, not on the name
            // prefix.
            case 840:
                view.ForwardChampionRoundSerializer.Write((view.ForwardChampionRound)(int)obj, protoWriter);
                return;
            case 841:
                view.ForwardRoundRewardSerializer.Write((view.ForwardRoundReward)obj, protoWriter);
                return;
            case 842:
                // PBAllianceWarStatus is cast as a class. PBViewAllianceSimple.AllianceWarStatus
                // at 864 is an enum with a similar name. The two use different casts and are not
                // interchangeable.
                view.PBAllianceWarStatusSerializer.Write((view.PBAllianceWarStatus)obj, protoWriter);
                return;
            case 843:
                view.PBBattleResultMessageSerializer.Write((view.PBBattleResultMessage)obj, protoWriter);
                return;
            case 844:
                // PBBattleHero is nested in PBBattleResultMessage, so it takes the key directly
                // after its outer class, 844.
                view.PBBattleResultMessagePBBattleHeroSerializer.Write((view.PBBattleResultMessage.PBBattleHero)obj, protoWriter);
                return;
            case 845:
                view.PBBattleSummaryMessageSerializer.Write((view.PBBattleSummaryMessage)obj, protoWriter);
                return;
            case 846:
                view.PBForwardBattleRankItemSerializer.Write((view.PBForwardBattleRankItem)obj, protoWriter);
                return;
            case 847:
                view.PBStringExtraConfSerializer.Write((view.PBStringExtraConf)obj, protoWriter);
                return;
            case 848:
                // PBStringExtraConf at 847 has a nested class, PBConfExtraMsg at 848, and a nested
                // enum, PBExtraL10n at 849. Only the enum is unboxed.
                view.PBStringExtraConfPBConfExtraMsgSerializer.Write((view.PBStringExtraConf.PBConfExtraMsg)obj, protoWriter);
                return;
            case 849:
                view.PBStringExtraConfPBExtraL10nSerializer.Write((view.PBStringExtraConf.PBExtraL10n)(int)obj, protoWriter);
                return;
            case 850:
                view.PBViewActivityRankSerializer.Write((view.PBViewActivityRank)obj, protoWriter);
                return;
            // PBViewAlliance at 851 is followed by its nested enum PBAllianceTitle at 852. The
            // top-level PBViewAllianceBoss at 853 comes next, because nested names sort right
            // after their outer type.
            case 851:
                view.PBViewAllianceSerializer.Write((view.PBViewAlliance)obj, protoWriter);
                return;
            case 852:
                view.PBViewAlliancePBAllianceTitleSerializer.Write((view.PBViewAlliance.PBAllianceTitle)(int)obj, protoWriter);
                return;
            case 853:
                view.PBViewAllianceBossSerializer.Write((view.PBViewAllianceBoss)obj, protoWriter);
                return;
            case 854:
                view.PBViewAllianceInstanceSerializer.Write((view.PBViewAllianceInstance)obj, protoWriter);
                return;
            // PBAllianceInstanceStatus is nested in PBViewAllianceInstance, so it takes 855. That
            // places it ahead of the top-level PBViewAllianceInstanceDrop at 856, even though that
            // name shares the same prefix.
            case 855:
                view.PBViewAllianceInstancePBAllianceInstanceStatusSerializer.Write((view.PBViewAllianceInstance.PBAllianceInstanceStatus)(int)obj, protoWriter);
                return;
            case 856:
                view.PBViewAllianceInstanceDropSerializer.Write((view.PBViewAllianceInstanceDrop)obj, protoWriter);
                return;
            case 857:
                view.PBViewAllianceInstanceDropDistrSerializer.Write((view.PBViewAllianceInstanceDropDistr)obj, protoWriter);
                return;
            // Keys 856 to 860 are five top-level alliance instance types in name order: Drop,
            // DropDistr, MemberRank, PersonRank and Rank. None of them is nested.
            case 858:
                view.PBViewAllianceInstanceMemberRankSerializer.Write((view.PBViewAllianceInstanceMemberRank)obj, protoWriter);
                return;
            case 859:
                view.PBViewAllianceInstancePersonRankSerializer.Write((view.PBViewAllianceInstancePersonRank)obj, protoWriter);
                return;
            case 860:
                view.PBViewAllianceInstanceRankSerializer.Write((view.PBViewAllianceInstanceRank)obj, protoWriter);
                return;
            case 861:
                view.PBViewAllianceLogSerializer.Write((view.PBViewAllianceLog)obj, protoWriter);
                return;
            case 862:
                view.PBViewAllianceMemberSerializer.Write((view.PBViewAllianceMember)obj, protoWriter);
                return;
            case 863:
                view.PBViewAllianceSimpleSerializer.Write((view.PBViewAllianceSimple)obj, protoWriter);
                return;
            // This nested enum has no PB prefix, so its serializer name joins PBViewAllianceSimple
            // directly with AllianceWarStatus. obj is unboxed as int.
            case 864:
                view.PBViewAllianceSimpleAllianceWarStatusSerializer.Write((view.PBViewAllianceSimple.AllianceWarStatus)(int)obj, protoWriter);
                return;
            case 865:
                view.PBViewAllianceWarLayoutSerializer.Write((view.PBViewAllianceWarLayout)obj, protoWriter);
                return;
            // PBCell at 866 and PBColumn at 867 are both nested in PBViewAllianceWarLayout. Their
            // serializer names follow the same join of outer and nested names.
            case 866:
                view.PBViewAllianceWarLayoutPBCellSerializer.Write((view.PBViewAllianceWarLayout.PBCell)obj, protoWriter);
                return;
            case 867:
                view.PBViewAllianceWarLayoutPBColumnSerializer.Write((view.PBViewAllianceWarLayout.PBColumn)obj, protoWriter);
                return;
            case 868:
                view.PBViewArenaPVPSerializer.Write((view.PBViewArenaPVP)obj, protoWriter);
                return;
            case 869:
                view.PBViewArenaRevengeSerializer.Write((view.PBViewArenaRevenge)obj, protoWriter);
                return;
            case 870:
                view.PBViewArmySerializer.Write((view.PBViewArmy)obj, protoWriter);
                return;
            // PBViewArmy at 870 has two nested classes, PBViewArmySoldierCount and
            // PBViewArmySoldierLevel, at 871 and 872. The repeated PBViewArmy in their serializer
            // names comes from joining the outer and nested names.
            case 871:
                view.PBViewArmyPBViewArmySoldierCountSerializer.Write((view.PBViewArmy.PBViewArmySoldierCount)obj, protoWriter);
                return;
            case 872:
                view.PBViewArmyPBViewArmySoldierLevelSerializer.Write((view.PBViewArmy.PBViewArmySoldierLevel)obj, protoWriter);
                return;
            case 873:
                view.PBViewArtifactFragmentSerializer.Write((view.PBViewArtifactFragment)obj, protoWriter);
                return;
            case 874:
                view.PBViewBuildingSerializer.Write((view.PBViewBuilding)obj, protoWriter);
                return;
            // PBProduceType at 875 is an enum and is unboxed. PBViewBuildingProduction at 876 is a
            // class and uses a reference cast, even though both are nested in PBViewBuilding.
            case 875:
                view.PBViewBuildingPBProduceTypeSerializer.Write((view.PBViewBuilding.PBProduceType)(int)obj, protoWriter);
                return;
            case 876:
                view.PBViewBuildingPBViewBuildingProductionSerializer.Write((view.PBViewBuilding.PBViewBuildingProduction)obj, protoWriter);
                return;
            case 877:
                view.PBViewCreateSerializer.Write((view.PBViewCreate)obj, protoWriter);
                return;
            // PBViewCrusade at 878 is followed by three nested classes: PBHero at 879,
            // PBHistoryReward at 880 and PBOpponent at 881.
            case 878:
                view.PBViewCrusadeSerializer.Write((view.PBViewCrusade)obj, protoWriter);
                return;
            case 879:
                view.PBViewCrusadePBHeroSerializer.Write((view.PBViewCrusade.PBHero)obj, protoWriter);
                return;
            case 880:
                view.PBViewCrusadePBHistoryRewardSerializer.Write((view.PBViewCrusade.PBHistoryReward)obj, protoWriter);
                return;
            case 881:
                view.PBViewCrusadePBOpponentSerializer.Write((view.PBViewCrusade.PBOpponent)obj, protoWriter);
                return;
            // PBViewDelete sorts after every PBViewCrusade nested type and before PBViewDestiny,
            // so it lands at 882.
            case 882:
                view.PBViewDeleteSerializer.Write((view.PBViewDelete)obj, protoWriter);
                return;
            case 883:
                view.PBViewDestinySerializer.Write((view.PBViewDestiny)obj, protoWriter);
                return;
            case 884:
                view.PBViewEquipSerializer.Write((view.PBViewEquip)obj, protoWriter);
                return;
            case 885:
                view.PBViewEquipFragmentSerializer.Write((view.PBViewEquipFragment)obj, protoWriter);
                return;
            // The five forward battle view types take 886 to 890 in name order: BetInfo,
            // Notification, Opponent, User and VSTable.
            case 886:
                view.PBViewForwardBattleBetInfoSerializer.Write((view.PBViewForwardBattleBetInfo)obj, protoWriter);
                return;
            case 887:
                view.PBViewForwardBattleNotificationSerializer.Write((view.PBViewForwardBattleNotification)obj, protoWriter);
                return;
            case 888:
                view.PBViewForwardBattleOpponentSerializer.Write((view.PBViewForwardBattleOpponent)obj, protoWriter);
                return;
            case 889:
                view.PBViewForwardBattleUserSerializer.Write((view.PBViewForwardBattleUser)obj, protoWriter);
                return;
            case 890:
                view.PBViewForwardBattleVSTableSerializer.Write((view.PBViewForwardBattleVSTable)obj, protoWriter);
                return;
            case 891:
                view.PBViewFriendGiftSerializer.Write((view.PBViewFriendGift)obj, protoWriter);
                return;
            case 892:
                view.PBViewFriendRelationSerializer.Write((view.PBViewFriendRelation)obj, protoWriter);
                return;
            // The gem class at 893 and its fragment class at 894 are separate top-level types.
            // They are next to each other only by name order.
            case 893:
                view.PBViewGemSerializer.Write((view.PBViewGem)obj, protoWriter);
                return;
            case 894:
                view.PBViewGemFragmentSerializer.Write((view.PBViewGemFragment)obj, protoWriter);
                return;
            // Key 895 is the upper bound of this method. Key 896 or any higher key matches no case
            // here and writes nothing.
            case 895:
                view.PBViewGlobalNotificationSerializer.Write((view.PBViewGlobalNotification)obj, protoWriter);
                return;
        }
    }
}
}
