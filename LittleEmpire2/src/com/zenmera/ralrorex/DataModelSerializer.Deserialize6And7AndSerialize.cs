/*
 * Maps integer type keys to per-type read and write routines for protobuf-net, inside a partial
 * TypeModel subclass. GetKeyImpl turns a runtime Type into its key through the static knownTypes
 * table and returns -1 when the type is not listed. Serialize divides the key by 128 to pick one
 * of eight band methods. Deserialize6 and Deserialize7 each hold one band and send every assigned
 * key either to the static Read of a generated serializer, after casting obj to that key's type,
 * or to an underscore helper that receives obj uncast. A type's key therefore has to match the
 * case that handles it in both directions, since a key with no case reads back as null.
 */
using global::ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace com.zenmera.ralrorex
{
    public sealed partial class DataModelSerializer : TypeModel
    {
        /// <summary>
        /// Maps a registered Type to its integer key, and is the only table GetKeyImpl consults.
        /// The same key then selects the band in Serialize and the case in the Deserialize band
        /// methods, so entries here and the cases below must agree: a type whose key has no case
        /// reads back as null. Being static readonly, the reference is shared by every instance and
        /// can be assigned only in a static initializer or static constructor. Lookups compare Type
        /// objects exactly, so a subclass needs its own entry.
        /// </summary>
        private static readonly Dictionary<Type, int> knownTypes;
        /// <summary>
        /// Reads one message for a key in band 6 (768 to 895) from protoReader into obj. Returns
        /// the populated instance, or null when key is outside this band. obj must already be of
        /// the type registered for key. Otherwise the cast in that case throws
        /// InvalidCastException.
        /// </summary>
        public object Deserialize6(int key, object obj, global::ProtoBuf.ProtoReader protoReader)
        {
            // In each typed case the cast of obj is evaluated as an argument before Read runs, so
            // a mismatched obj throws before anything is taken from protoReader. The keys in this
            // band follow the ordinal order of namespace and full type name, which keeps each
            // message next to its nested request and response types.
            switch (key)
            {
                // 768 is 6 * 128, the lowest key that reaches this method through the band split,
                // since 768 / 128 is exactly 6. The type is nested in PBUnEquipHeroMessage, and
                // the generated serializer name joins the outer and nested class names, a pattern
                // every nested case below follows.
                case 768:
                    {
                        return global::rpc.PBUnEquipHeroMessagePBResponseSerializer.Read((global::rpc.PBUnEquipHeroMessage.PBResponse)obj, protoReader);
                    }
                // Keys 769 to 772 form one family: the outer golden-finger message, then its
                // nested PBGoldInfo, PBRequest and PBResponse in alphabetical order of the nested
                // names. If any of these types is renamed or moved, its cast here and the
                // serializer it is passed to must still name the same class.
                case 769:
                    {
                        return global::rpc.PBUseGoldenFingerMessageSerializer.Read((global::rpc.PBUseGoldenFingerMessage)obj, protoReader);
                    }
                case 770:
                    {
                        return global::rpc.PBUseGoldenFingerMessagePBGoldInfoSerializer.Read((global::rpc.PBUseGoldenFingerMessage.PBGoldInfo)obj, protoReader);
                    }
                case 771:
                    {
                        return global::rpc.PBUseGoldenFingerMessagePBRequestSerializer.Read((global::rpc.PBUseGoldenFingerMessage.PBRequest)obj, protoReader);
                    }
                case 772:
                    {
                        return global::rpc.PBUseGoldenFingerMessagePBResponseSerializer.Read((global::rpc.PBUseGoldenFingerMessage.PBResponse)obj, protoReader);
                    }
                // 773 to 775 repeat the message, request and response triple used by most rpc
                // types here. In every family shown, the outer message takes the lowest of its
                // keys, because its full name is a prefix of its nested types' names and so sorts
                // first.
                case 773:
                    {
                        return global::rpc.PBUseMasteryItemMessageSerializer.Read((global::rpc.PBUseMasteryItemMessage)obj, protoReader);
                    }
                case 774:
                    {
                        return global::rpc.PBUseMasteryItemMessagePBRequestSerializer.Read((global::rpc.PBUseMasteryItemMessage.PBRequest)obj, protoReader);
                    }
                case 775:
                    {
                        return global::rpc.PBUseMasteryItemMessagePBResponseSerializer.Read((global::rpc.PBUseMasteryItemMessage.PBResponse)obj, protoReader);
                    }
                // 776 to 778 are the phone-code verification triple. Key 777 / 128 is 6, so
                // Serialize routes the matching write to Serialize6, which keeps reading and
                // writing in the same band for every key from 768 to 895.
                case 776:
                    {
                        return global::rpc.PBVerifyUserPhoneCodeMessageSerializer.Read((global::rpc.PBVerifyUserPhoneCodeMessage)obj, protoReader);
                    }
                case 777:
                    {
                        return global::rpc.PBVerifyUserPhoneCodeMessagePBRequestSerializer.Read((global::rpc.PBVerifyUserPhoneCodeMessage.PBRequest)obj, protoReader);
                    }
                case 778:
                    {
                        return global::rpc.PBVerifyUserPhoneCodeMessagePBResponseSerializer.Read((global::rpc.PBVerifyUserPhoneCodeMessage.PBResponse)obj, protoReader);
                    }
                // 779 to 784 hold two visit families, army layout and user.
                // PBVisitArmyLayoutMessage sorts before PBVisitUserMessage because 'A' precedes
                // 'U', and that fixes their relative keys.
                case 779:
                    {
                        return global::rpc.PBVisitArmyLayoutMessageSerializer.Read((global::rpc.PBVisitArmyLayoutMessage)obj, protoReader);
                    }
                case 780:
                    {
                        return global::rpc.PBVisitArmyLayoutMessagePBRequestSerializer.Read((global::rpc.PBVisitArmyLayoutMessage.PBRequest)obj, protoReader);
                    }
                case 781:
                    {
                        return global::rpc.PBVisitArmyLayoutMessagePBResponseSerializer.Read((global::rpc.PBVisitArmyLayoutMessage.PBResponse)obj, protoReader);
                    }
                case 782:
                    {
                        return global::rpc.PBVisitUserMessageSerializer.Read((global::rpc.PBVisitUserMessage)obj, protoReader);
                    }
                case 783:
                    {
                        return global::rpc.PBVisitUserMessagePBRequestSerializer.Read((global::rpc.PBVisitUserMessage.PBRequest)obj, protoReader);
                    }
                case 784:
                    {
                        return global::rpc.PBVisitUserMessagePBResponseSerializer.Read((global::rpc.PBVisitUserMessage.PBResponse)obj, protoReader);
                    }
                // 785 to 787 are the share-message triple. The next twelve keys, 788 to 799, are
                // four wish-shop families of three keys each.
                case 785:
                    {
                        return global::rpc.PBWechatShareMessageSerializer.Read((global::rpc.PBWechatShareMessage)obj, protoReader);
                    }
                case 786:
                    {
                        return global::rpc.PBWechatShareMessagePBRequestSerializer.Read((global::rpc.PBWechatShareMessage.PBRequest)obj, protoReader);
                    }
                case 787:
                    {
                        return global::rpc.PBWechatShareMessagePBResponseSerializer.Read((global::rpc.PBWechatShareMessage.PBResponse)obj, protoReader);
                    }
                // 788 starts the wish-shop families in the order BuyItem, GetReward, Refresh,
                // SelectItem, each three keys apart: 788, 791, 794 and 797 are their outer
                // messages.
                case 788:
                    {
                        return global::rpc.PBWishShopBuyItemMessageSerializer.Read((global::rpc.PBWishShopBuyItemMessage)obj, protoReader);
                    }
                case 789:
                    {
                        return global::rpc.PBWishShopBuyItemMessagePBRequestSerializer.Read((global::rpc.PBWishShopBuyItemMessage.PBRequest)obj, protoReader);
                    }
                case 790:
                    {
                        return global::rpc.PBWishShopBuyItemMessagePBResponseSerializer.Read((global::rpc.PBWishShopBuyItemMessage.PBResponse)obj, protoReader);
                    }
                case 791:
                    {
                        return global::rpc.PBWishShopGetRewardMessageSerializer.Read((global::rpc.PBWishShopGetRewardMessage)obj, protoReader);
                    }
                case 792:
                    {
                        return global::rpc.PBWishShopGetRewardMessagePBRequestSerializer.Read((global::rpc.PBWishShopGetRewardMessage.PBRequest)obj, protoReader);
                    }
                case 793:
                    {
                        return global::rpc.PBWishShopGetRewardMessagePBResponseSerializer.Read((global::rpc.PBWishShopGetRewardMessage.PBResponse)obj, protoReader);
                    }
                case 794:
                    {
                        return global::rpc.PBWishShopRefreshMessageSerializer.Read((global::rpc.PBWishShopRefreshMessage)obj, protoReader);
                    }
                case 795:
                    {
                        return global::rpc.PBWishShopRefreshMessagePBRequestSerializer.Read((global::rpc.PBWishShopRefreshMessage.PBRequest)obj, protoReader);
                    }
                case 796:
                    {
                        return global::rpc.PBWishShopRefreshMessagePBResponseSerializer.Read((global::rpc.PBWishShopRefreshMessage.PBResponse)obj, protoReader);
                    }
                case 797:
                    {
                        return global::rpc.PBWishShopSelectItemMessageSerializer.Read((global::rpc.PBWishShopSelectItemMessage)obj, protoReader);
                    }
                case 798:
                    {
                        return global::rpc.PBWishShopSelectItemMessagePBRequestSerializer.Read((global::rpc.PBWishShopSelectItemMessage.PBRequest)obj, protoReader);
                    }
                case 799:
                    {
                        return global::rpc.PBWishShopSelectItemMessagePBResponseSerializer.Read((global::rpc.PBWishShopSelectItemMessage.PBResponse)obj, protoReader);
                    }
                // 800 to 820 are seven world-boss families of three keys each, and 800 + 7 * 3 =
                // 821 is the first key after them. Their order is Fight, GetReward, Prepare, Rank,
                // Refresh, Replay, Revive.
                case 800:
                    {
                        return global::rpc.PBWorldBossFightMessageSerializer.Read((global::rpc.PBWorldBossFightMessage)obj, protoReader);
                    }
                case 801:
                    {
                        return global::rpc.PBWorldBossFightMessagePBRequestSerializer.Read((global::rpc.PBWorldBossFightMessage.PBRequest)obj, protoReader);
                    }
                case 802:
                    {
                        return global::rpc.PBWorldBossFightMessagePBResponseSerializer.Read((global::rpc.PBWorldBossFightMessage.PBResponse)obj, protoReader);
                    }
                case 803:
                    {
                        return global::rpc.PBWorldBossGetRewardMessageSerializer.Read((global::rpc.PBWorldBossGetRewardMessage)obj, protoReader);
                    }
                case 804:
                    {
                        return global::rpc.PBWorldBossGetRewardMessagePBRequestSerializer.Read((global::rpc.PBWorldBossGetRewardMessage.PBRequest)obj, protoReader);
                    }
                case 805:
                    {
                        return global::rpc.PBWorldBossGetRewardMessagePBResponseSerializer.Read((global::rpc.PBWorldBossGetRewardMessage.PBResponse)obj, protoReader);
                    }
                case 806:
                    {
                        return global::rpc.PBWorldBossPrepareMessageSerializer.Read((global::rpc.PBWorldBossPrepareMessage)obj, protoReader);
                    }
                case 807:
                    {
                        return global::rpc.PBWorldBossPrepareMessagePBRequestSerializer.Read((global::rpc.PBWorldBossPrepareMessage.PBRequest)obj, protoReader);
                    }
                case 808:
                    {
                        return global::rpc.PBWorldBossPrepareMessagePBResponseSerializer.Read((global::rpc.PBWorldBossPrepareMessage.PBResponse)obj, protoReader);
                    }
                case 809:
                    {
                        return global::rpc.PBWorldBossRankMessageSerializer.Read((global::rpc.PBWorldBossRankMessage)obj, protoReader);
                    }
                case 810:
                    {
                        return global::rpc.PBWorldBossRankMessagePBRequestSerializer.Read((global::rpc.PBWorldBossRankMessage.PBRequest)obj, protoReader);
                    }
                case 811:
                    {
                        return global::rpc.PBWorldBossRankMessagePBResponseSerializer.Read((global::rpc.PBWorldBossRankMessage.PBResponse)obj, protoReader);
                    }
                case 812:
                    {
                        return global::rpc.PBWorldBossRefreshMessageSerializer.Read((global::rpc.PBWorldBossRefreshMessage)obj, protoReader);
                    }
                case 813:
                    {
                        return global::rpc.PBWorldBossRefreshMessagePBRequestSerializer.Read((global::rpc.PBWorldBossRefreshMessage.PBRequest)obj, protoReader);
                    }
                case 814:
                    {
                        return global::rpc.PBWorldBossRefreshMessagePBResponseSerializer.Read((global::rpc.PBWorldBossRefreshMessage.PBResponse)obj, protoReader);
                    }
                // Replay at 815 follows Refresh at 812 because the names first differ at the third
                // letter, where 'f' sorts before 'p'.
                case 815:
                    {
                        return global::rpc.PBWorldBossReplayMessageSerializer.Read((global::rpc.PBWorldBossReplayMessage)obj, protoReader);
                    }
                case 816:
                    {
                        return global::rpc.PBWorldBossReplayMessagePBRequestSerializer.Read((global::rpc.PBWorldBossReplayMessage.PBRequest)obj, protoReader);
                    }
                case 817:
                    {
                        return global::rpc.PBWorldBossReplayMessagePBResponseSerializer.Read((global::rpc.PBWorldBossReplayMessage.PBResponse)obj, protoReader);
                    }
                case 818:
                    {
                        return global::rpc.PBWorldBossReviveMessageSerializer.Read((global::rpc.PBWorldBossReviveMessage)obj, protoReader);
                    }
                case 819:
                    {
                        return global::rpc.PBWorldBossReviveMessagePBRequestSerializer.Read((global::rpc.PBWorldBossReviveMessage.PBRequest)obj, protoReader);
                    }
                case 820:
                    {
                        return global::rpc.PBWorldBossReviveMessagePBResponseSerializer.Read((global::rpc.PBWorldBossReviveMessage.PBResponse)obj, protoReader);
                    }
                // obj is not cast here. obj and protoReader go straight to _821, so this switch
                // enforces no type for key 821, and any check on obj is left to that helper. The
                // same holds for every key below that is handled by an underscore helper.
                case 821:
                    {
                        return _821(obj, protoReader);
                    }
                // 822 is the first type from the userconfigs namespace. Keys move from rpc to
                // userconfigs to view in ordinal namespace order.
                case 822:
                    {
                        return global::userconfigs.PBActivityConfSerializer.Read((global::userconfigs.PBActivityConf)obj, protoReader);
                    }
                // 823 lies between PBActivityConf at 822 and its nested PBEntry at 824, but it
                // goes to a helper rather than a generated Read, again without a cast.
                case 823:
                    {
                        return _823(obj, protoReader);
                    }
                case 824:
                    {
                        return global::userconfigs.PBActivityConfPBEntrySerializer.Read((global::userconfigs.PBActivityConf.PBEntry)obj, protoReader);
                    }
                case 825:
                    {
                        return global::userconfigs.PBActivityRuleConfSerializer.Read((global::userconfigs.PBActivityRuleConf)obj, protoReader);
                    }
                case 826:
                    {
                        return global::userconfigs.PBActivityRuleExtraConfSerializer.Read((global::userconfigs.PBActivityRuleExtraConf)obj, protoReader);
                    }
                case 827:
                    {
                        return global::userconfigs.PBGiftpackageConfSerializer.Read((global::userconfigs.PBGiftpackageConf)obj, protoReader);
                    }
                case 828:
                    {
                        return global::userconfigs.PBMailConfSerializer.Read((global::userconfigs.PBMailConf)obj, protoReader);
                    }
                // 829 goes to a helper and sits between the mail configuration at 828 and the mail
                // language configuration at 830.
                case 829:
                    {
                        return _829(obj, protoReader);
                    }
                case 830:
                    {
                        return global::userconfigs.PBMailLanguageConfSerializer.Read((global::userconfigs.PBMailLanguageConf)obj, protoReader);
                    }
                case 831:
                    {
                        return global::userconfigs.PBMojoConfSerializer.Read((global::userconfigs.PBMojoConf)obj, protoReader);
                    }
                case 832:
                    {
                        return global::userconfigs.PBMojoPriceConfSerializer.Read((global::userconfigs.PBMojoPriceConf)obj, protoReader);
                    }
                // 833 to 835 go to three helpers in a row, each getting obj uncast. 836 is the
                // only typed Read between this run and the next helper run, 837 to 840.
                case 833:
                    {
                        return _833(obj, protoReader);
                    }
                case 834:
                    {
                        return _834(obj, protoReader);
                    }
                case 835:
                    {
                        return _835(obj, protoReader);
                    }
                case 836:
                    {
                        return global::userconfigs.PBMysterySummonConfSerializer.Read((global::userconfigs.PBMysterySummonConf)obj, protoReader);
                    }
                // 837 to 840 are four more helper calls. 840 / 128 is still 6, because the band
                // runs up to 6 * 128 + 127 = 895.
                case 837:
                    {
                        return _837(obj, protoReader);
                    }
                case 838:
                    {
                        return _838(obj, protoReader);
                    }
                case 839:
                    {
                        return _839(obj, protoReader);
                    }
                case 840:
                    {
                        return _840(obj, protoReader);
                    }
                // 841 opens the view types. ForwardRoundReward sorts before every PB-prefixed name
                // because 'F' comes before 'P', which is why it takes the first view key in this
                // band.
                case 841:
                    {
                        return global::view.ForwardRoundRewardSerializer.Read((global::view.ForwardRoundReward)obj, protoReader);
                    }
                case 842:
                    {
                        return global::view.PBAllianceWarStatusSerializer.Read((global::view.PBAllianceWarStatus)obj, protoReader);
                    }
                // 843 and 844 pair the battle result message with its nested PBBattleHero, and
                // each is read by its own generated serializer class.
                case 843:
                    {
                        return global::view.PBBattleResultMessageSerializer.Read((global::view.PBBattleResultMessage)obj, protoReader);
                    }
                case 844:
                    {
                        return global::view.PBBattleResultMessagePBBattleHeroSerializer.Read((global::view.PBBattleResultMessage.PBBattleHero)obj, protoReader);
                    }
                case 845:
                    {
                        return global::view.PBBattleSummaryMessageSerializer.Read((global::view.PBBattleSummaryMessage)obj, protoReader);
                    }
                case 846:
                    {
                        return global::view.PBForwardBattleRankItemSerializer.Read((global::view.PBForwardBattleRankItem)obj, protoReader);
                    }
                // 847 and 848 are a string extra configuration and its nested PBConfExtraMsg. They
                // sit in the view namespace, so they sort among the view keys and not with the
                // userconfigs configurations.
                case 847:
                    {
                        return global::view.PBStringExtraConfSerializer.Read((global::view.PBStringExtraConf)obj, protoReader);
                    }
                case 848:
                    {
                        return global::view.PBStringExtraConfPBConfExtraMsgSerializer.Read((global::view.PBStringExtraConf.PBConfExtraMsg)obj, protoReader);
                    }
                // 849 is a helper key, with obj uncast, between PBStringExtraConf.PBConfExtraMsg
                // at 848 and PBViewActivityRank at 850.
                case 849:
                    {
                        return _849(obj, protoReader);
                    }
                case 850:
                    {
                        return global::view.PBViewActivityRankSerializer.Read((global::view.PBViewActivityRank)obj, protoReader);
                    }
                case 851:
                    {
                        return global::view.PBViewAllianceSerializer.Read((global::view.PBViewAlliance)obj, protoReader);
                    }
                // 852 falls between PBViewAlliance at 851 and PBViewAllianceBoss at 853, and it is
                // handled by a helper rather than a typed Read.
                case 852:
                    {
                        return _852(obj, protoReader);
                    }
                case 853:
                    {
                        return global::view.PBViewAllianceBossSerializer.Read((global::view.PBViewAllianceBoss)obj, protoReader);
                    }
                case 854:
                    {
                        return global::view.PBViewAllianceInstanceSerializer.Read((global::view.PBViewAllianceInstance)obj, protoReader);
                    }
                // 855 is another helper key, between PBViewAllianceInstance at 854 and
                // PBViewAllianceInstanceDrop at 856.
                case 855:
                    {
                        return _855(obj, protoReader);
                    }
                case 856:
                    {
                        return global::view.PBViewAllianceInstanceDropSerializer.Read((global::view.PBViewAllianceInstanceDrop)obj, protoReader);
                    }
                case 857:
                    {
                        return global::view.PBViewAllianceInstanceDropDistrSerializer.Read((global::view.PBViewAllianceInstanceDropDistr)obj, protoReader);
                    }
                case 858:
                    {
                        return global::view.PBViewAllianceInstanceMemberRankSerializer.Read((global::view.PBViewAllianceInstanceMemberRank)obj, protoReader);
                    }
                case 859:
                    {
                        return global::view.PBViewAllianceInstancePersonRankSerializer.Read((global::view.PBViewAllianceInstancePersonRank)obj, protoReader);
                    }
                case 860:
                    {
                        return global::view.PBViewAllianceInstanceRankSerializer.Read((global::view.PBViewAllianceInstanceRank)obj, protoReader);
                    }
                case 861:
                    {
                        return global::view.PBViewAllianceLogSerializer.Read((global::view.PBViewAllianceLog)obj, protoReader);
                    }
                case 862:
                    {
                        return global::view.PBViewAllianceMemberSerializer.Read((global::view.PBViewAllianceMember)obj, protoReader);
                    }
                case 863:
                    {
                        return global::view.PBViewAllianceSimpleSerializer.Read((global::view.PBViewAllianceSimple)obj, protoReader);
                    }
                // 864 goes to a helper, between PBViewAllianceSimple at 863 and
                // PBViewAllianceWarLayout at 865.
                case 864:
                    {
                        return _864(obj, protoReader);
                    }
                case 865:
                    {
                        return global::view.PBViewAllianceWarLayoutSerializer.Read((global::view.PBViewAllianceWarLayout)obj, protoReader);
                    }
                // 865 to 867 are the alliance war layout and its nested PBCell and PBColumn. The
                // outer type comes first because its full name is a prefix of both nested names.
                case 866:
                    {
                        return global::view.PBViewAllianceWarLayoutPBCellSerializer.Read((global::view.PBViewAllianceWarLayout.PBCell)obj, protoReader);
                    }
                case 867:
                    {
                        return global::view.PBViewAllianceWarLayoutPBColumnSerializer.Read((global::view.PBViewAllianceWarLayout.PBColumn)obj, protoReader);
                    }
                case 868:
                    {
                        return global::view.PBViewArenaPVPSerializer.Read((global::view.PBViewArenaPVP)obj, protoReader);
                    }
                case 869:
                    {
                        return global::view.PBViewArenaRevengeSerializer.Read((global::view.PBViewArenaRevenge)obj, protoReader);
                    }
                case 870:
                    {
                        return global::view.PBViewArmySerializer.Read((global::view.PBViewArmy)obj, protoReader);
                    }
                // 870 to 872 are the army view with its nested soldier-count and soldier-level
                // types. The nested serializer names contain PBViewArmy twice, once for the outer
                // class and once inside the nested class name.
                case 871:
                    {
                        return global::view.PBViewArmyPBViewArmySoldierCountSerializer.Read((global::view.PBViewArmy.PBViewArmySoldierCount)obj, protoReader);
                    }
                case 872:
                    {
                        return global::view.PBViewArmyPBViewArmySoldierLevelSerializer.Read((global::view.PBViewArmy.PBViewArmySoldierLevel)obj, protoReader);
                    }
                case 873:
                    {
                        return global::view.PBViewArtifactFragmentSerializer.Read((global::view.PBViewArtifactFragment)obj, protoReader);
                    }
                case 874:
                    {
                        return global::view.PBViewBuildingSerializer.Read((global::view.PBViewBuilding)obj, protoReader);
                    }
                // 875 goes to a helper, between PBViewBuilding at 874 and its nested production
                // type at 876.
                case 875:
                    {
                        return _875(obj, protoReader);
                    }
                case 876:
                    {
                        return global::view.PBViewBuildingPBViewBuildingProductionSerializer.Read((global::view.PBViewBuilding.PBViewBuildingProduction)obj, protoReader);
                    }
                case 877:
                    {
                        return global::view.PBViewCreateSerializer.Read((global::view.PBViewCreate)obj, protoReader);
                    }
                case 878:
                    {
                        return global::view.PBViewCrusadeSerializer.Read((global::view.PBViewCrusade)obj, protoReader);
                    }
                // 878 to 881 are the crusade view followed by its nested PBHero, PBHistoryReward
                // and PBOpponent, in order of the nested names.
                case 879:
                    {
                        return global::view.PBViewCrusadePBHeroSerializer.Read((global::view.PBViewCrusade.PBHero)obj, protoReader);
                    }
                case 880:
                    {
                        return global::view.PBViewCrusadePBHistoryRewardSerializer.Read((global::view.PBViewCrusade.PBHistoryReward)obj, protoReader);
                    }
                case 881:
                    {
                        return global::view.PBViewCrusadePBOpponentSerializer.Read((global::view.PBViewCrusade.PBOpponent)obj, protoReader);
                    }
                case 882:
                    {
                        return global::view.PBViewDeleteSerializer.Read((global::view.PBViewDelete)obj, protoReader);
                    }
                case 883:
                    {
                        return global::view.PBViewDestinySerializer.Read((global::view.PBViewDestiny)obj, protoReader);
                    }
                case 884:
                    {
                        return global::view.PBViewEquipSerializer.Read((global::view.PBViewEquip)obj, protoReader);
                    }
                case 885:
                    {
                        return global::view.PBViewEquipFragmentSerializer.Read((global::view.PBViewEquipFragment)obj, protoReader);
                    }
                // 886 to 890 are five forward-battle view types in a row, ordered by name as
                // BetInfo, Notification, Opponent, User, VSTable.
                case 886:
                    {
                        return global::view.PBViewForwardBattleBetInfoSerializer.Read((global::view.PBViewForwardBattleBetInfo)obj, protoReader);
                    }
                case 887:
                    {
                        return global::view.PBViewForwardBattleNotificationSerializer.Read((global::view.PBViewForwardBattleNotification)obj, protoReader);
                    }
                case 888:
                    {
                        return global::view.PBViewForwardBattleOpponentSerializer.Read((global::view.PBViewForwardBattleOpponent)obj, protoReader);
                    }
                case 889:
                    {
                        return global::view.PBViewForwardBattleUserSerializer.Read((global::view.PBViewForwardBattleUser)obj, protoReader);
                    }
                case 890:
                    {
                        return global::view.PBViewForwardBattleVSTableSerializer.Read((global::view.PBViewForwardBattleVSTable)obj, protoReader);
                    }
                case 891:
                    {
                        return global::view.PBViewFriendGiftSerializer.Read((global::view.PBViewFriendGift)obj, protoReader);
                    }
                case 892:
                    {
                        return global::view.PBViewFriendRelationSerializer.Read((global::view.PBViewFriendRelation)obj, protoReader);
                    }
                case 893:
                    {
                        return global::view.PBViewGemSerializer.Read((global::view.PBViewGem)obj, protoReader);
                    }
                case 894:
                    {
                        return global::view.PBViewGemFragmentSerializer.Read((global::view.PBViewGemFragment)obj, protoReader);
                    }
                // 895 is 7 * 128 - 1, the top of this band. Its nested PBViewL10nKeyValue types
                // take 896 and 897, so this one type family is read through two different band
                // methods.
                case 895:
                    {
                        return global::view.PBViewGlobalNotificationSerializer.Read((global::view.PBViewGlobalNotification)obj, protoReader);
                    }
                // Reached for every key outside 768 to 895, including keys that belong to other
                // bands. The null result alone does not show whether a key was unassigned or
                // belonged to another band.
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Reads one message for a key in band 7 (896 to 1023) into obj and returns it. Only 896 to
        /// 992 are assigned. Keys 993 to 1023 and anything outside the band return null. As in band
        /// 6, obj must match the type registered for key, or the cast throws.
        /// </summary>
        public object Deserialize7(int key, object obj, global::ProtoBuf.ProtoReader protoReader)
        {
            // Same rule as Deserialize6: in each typed case the cast of obj is evaluated before
            // Read, so a mismatched instance throws before protoReader is used.
            switch (key)
            {
                // 896 is 7 * 128, the first key of this band, since 896 / 128 is exactly 7.
                case 896:
                    {
                        return global::view.PBViewGlobalNotificationPBViewL10nKeyValueSerializer.Read((global::view.PBViewGlobalNotification.PBViewL10nKeyValue)obj, protoReader);
                    }

                // 897 is nested two levels deep,
                // PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg, and its serializer name
                // joins all three class names.
                case 897:
                    {
                        return global::view.PBViewGlobalNotificationPBViewL10nKeyValuePBExtraMsgSerializer.Read((global::view.PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg)obj, protoReader);
                    }
                case 898:
                    {
                        return global::view.PBViewHelpUserInfoSerializer.Read((global::view.PBViewHelpUserInfo)obj, protoReader);
                    }
                case 899:
                    {
                        return global::view.PBViewHeroSerializer.Read((global::view.PBViewHero)obj, protoReader);
                    }
                case 900:
                    {
                        return global::view.PBViewHeroArtifactSerializer.Read((global::view.PBViewHeroArtifact)obj, protoReader);
                    }
                case 901:
                    {
                        return global::view.PBViewHeroSimpleSerializer.Read((global::view.PBViewHeroSimple)obj, protoReader);
                    }
                case 902:
                    {
                        return global::view.PBViewHostSerializer.Read((global::view.PBViewHost)obj, protoReader);
                    }
                case 903:
                    {
                        return global::view.PBViewInstanceSerializer.Read((global::view.PBViewInstance)obj, protoReader);
                    }
                case 904:
                    {
                        return global::view.PBViewItemSerializer.Read((global::view.PBViewItem)obj, protoReader);
                    }
                case 905:
                    {
                        return global::view.PBViewLayoutSerializer.Read((global::view.PBViewLayout)obj, protoReader);
                    }
                // 906 to 908 are the mail transfer content and its nested Pair and StorageContent.
                // These nested names have no PB prefix, and ordinal order puts Pair before
                // StorageContent.
                case 906:
                    {
                        return global::view.PBViewMailTransferContentSerializer.Read((global::view.PBViewMailTransferContent)obj, protoReader);
                    }
                case 907:
                    {
                        return global::view.PBViewMailTransferContentPairSerializer.Read((global::view.PBViewMailTransferContent.Pair)obj, protoReader);
                    }
                case 908:
                    {
                        return global::view.PBViewMailTransferContentStorageContentSerializer.Read((global::view.PBViewMailTransferContent.StorageContent)obj, protoReader);
                    }
                case 909:
                    {
                        return global::view.PBViewMistyFriendHelpSerializer.Read((global::view.PBViewMistyFriendHelp)obj, protoReader);
                    }
                case 910:
                    {
                        return global::view.PBViewMistyInstanceSerializer.Read((global::view.PBViewMistyInstance)obj, protoReader);
                    }
                case 911:
                    {
                        return global::view.PBViewMistyInviteRecordSerializer.Read((global::view.PBViewMistyInviteRecord)obj, protoReader);
                    }
                case 912:
                    {
                        return global::view.PBViewMonthCardSerializer.Read((global::view.PBViewMonthCard)obj, protoReader);
                    }
                // 913 to 916 are the notification view, its nested Pair, a helper key at 915 and
                // the nested PBViewNotificationData.
                case 913:
                    {
                        return global::view.PBViewNotificationSerializer.Read((global::view.PBViewNotification)obj, protoReader);
                    }
                case 914:
                    {
                        return global::view.PBViewNotificationPairSerializer.Read((global::view.PBViewNotification.Pair)obj, protoReader);
                    }
                // 915 gets obj uncast and goes to a helper, between the nested Pair at 914 and
                // PBViewNotificationData at 916.
                case 915:
                    {
                        return _915(obj, protoReader);
                    }
                case 916:
                    {
                        return global::view.PBViewNotificationPBViewNotificationDataSerializer.Read((global::view.PBViewNotification.PBViewNotificationData)obj, protoReader);
                    }
                case 917:
                    {
                        return global::view.PBViewPVPOpponentSerializer.Read((global::view.PBViewPVPOpponent)obj, protoReader);
                    }
                // 918 is a helper key between PBViewPVPOpponent at 917 and PBViewPVPRankItem at
                // 919.
                case 918:
                    {
                        return _918(obj, protoReader);
                    }
                case 919:
                    {
                        return global::view.PBViewPVPRankItemSerializer.Read((global::view.PBViewPVPRankItem)obj, protoReader);
                    }
                case 920:
                    {
                        return global::view.PBViewPVPSimpleSerializer.Read((global::view.PBViewPVPSimple)obj, protoReader);
                    }
                case 921:
                    {
                        return global::view.PBViewRaidInstanceSerializer.Read((global::view.PBViewRaidInstance)obj, protoReader);
                    }
                case 922:
                    {
                        return global::view.PBViewRaidTowerRankItemSerializer.Read((global::view.PBViewRaidTowerRankItem)obj, protoReader);
                    }
                case 923:
                    {
                        return global::view.PBViewRankItemSerializer.Read((global::view.PBViewRankItem)obj, protoReader);
                    }
                case 924:
                    {
                        return global::view.PBViewRedEnvelopForAllianceSerializer.Read((global::view.PBViewRedEnvelopForAlliance)obj, protoReader);
                    }
                // 925 is a helper key between the alliance red envelope at 924 and its lottery
                // type at 926.
                case 925:
                    {
                        return _925(obj, protoReader);
                    }
                case 926:
                    {
                        return global::view.PBViewRedEnvelopForAllianceLotterySerializer.Read((global::view.PBViewRedEnvelopForAllianceLottery)obj, protoReader);
                    }
                case 927:
                    {
                        return global::view.PBViewRedEnvelopForPlayerSerializer.Read((global::view.PBViewRedEnvelopForPlayer)obj, protoReader);
                    }
                case 928:
                    {
                        return global::view.PBViewRewardSerializer.Read((global::view.PBViewReward)obj, protoReader);
                    }
                case 929:
                    {
                        return global::view.PBViewServerSerializer.Read((global::view.PBViewServer)obj, protoReader);
                    }
                case 930:
                    {
                        return global::view.PBViewServerForwardBattleBetInfoSerializer.Read((global::view.PBViewServerForwardBattleBetInfo)obj, protoReader);
                    }
                case 931:
                    {
                        return global::view.PBViewServerForwardBattleVSTableSerializer.Read((global::view.PBViewServerForwardBattleVSTable)obj, protoReader);
                    }
                case 932:
                    {
                        return global::view.PBViewSingleRaidInstanceSerializer.Read((global::view.PBViewSingleRaidInstance)obj, protoReader);
                    }
                case 933:
                    {
                        return global::view.PBViewSkillSerializer.Read((global::view.PBViewSkill)obj, protoReader);
                    }
                case 934:
                    {
                        return global::view.PBViewSoldierLevelSerializer.Read((global::view.PBViewSoldierLevel)obj, protoReader);
                    }
                case 935:
                    {
                        return global::view.PBViewSoulFragmentSerializer.Read((global::view.PBViewSoulFragment)obj, protoReader);
                    }
                case 936:
                    {
                        return global::view.PBViewStarChestSerializer.Read((global::view.PBViewStarChest)obj, protoReader);
                    }
                case 937:
                    {
                        return global::view.PBViewTimeZoneSerializer.Read((global::view.PBViewTimeZone)obj, protoReader);
                    }
                case 938:
                    {
                        return global::view.PBViewTopRankSerializer.Read((global::view.PBViewTopRank)obj, protoReader);
                    }
                case 939:
                    {
                        return global::view.PBViewUpdateSerializer.Read((global::view.PBViewUpdate)obj, protoReader);
                    }
                // 940 starts the run of PBViewUser-prefixed types, which fills most of the rest of
                // this band and runs up to the wish-shop item at 989.
                case 940:
                    {
                        return global::view.PBViewUserSerializer.Read((global::view.PBViewUser)obj, protoReader);
                    }
                case 941:
                    {
                        return global::view.PBViewUserAccountSerializer.Read((global::view.PBViewUserAccount)obj, protoReader);
                    }
                case 942:
                    {
                        return global::view.PBViewUserAccountNewSerializer.Read((global::view.PBViewUserAccountNew)obj, protoReader);
                    }
                case 943:
                    {
                        return global::view.PBViewUserActivitySerializer.Read((global::view.PBViewUserActivity)obj, protoReader);
                    }
                case 944:
                    {
                        return global::view.PBViewUserActivityPBActivityOtherViewSerializer.Read((global::view.PBViewUserActivity.PBActivityOtherView)obj, protoReader);
                    }
                // 946 is nested two levels deep,
                // PBViewUserActivity.PBUserExtendData.PBUserActivityEntry, and is read by one
                // serializer whose name joins all three.
                case 945:
                    {
                        return global::view.PBViewUserActivityPBUserExtendDataSerializer.Read((global::view.PBViewUserActivity.PBUserExtendData)obj, protoReader);
                    }
                case 946:
                    {
                        return global::view.PBViewUserActivityPBUserExtendDataPBUserActivityEntrySerializer.Read((global::view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry)obj, protoReader);
                    }
                case 947:
                    {
                        return global::view.PBViewUserAdvanceFormationSerializer.Read((global::view.PBViewUserAdvanceFormation)obj, protoReader);
                    }
                case 948:
                    {
                        return global::view.PBViewUserAllianceAttributeSerializer.Read((global::view.PBViewUserAllianceAttribute)obj, protoReader);
                    }
                case 949:
                    {
                        return global::view.PBViewUserAllianceBossWarSerializer.Read((global::view.PBViewUserAllianceBossWar)obj, protoReader);
                    }
                case 950:
                    {
                        return global::view.PBViewUserAltarSerializer.Read((global::view.PBViewUserAltar)obj, protoReader);
                    }
                case 951:
                    {
                        return global::view.PBViewUserArmyDataSerializer.Read((global::view.PBViewUserArmyData)obj, protoReader);
                    }
                case 952:
                    {
                        return global::view.PBViewUserArtifactSkillSerializer.Read((global::view.PBViewUserArtifactSkill)obj, protoReader);
                    }
                case 953:
                    {
                        return global::view.PBViewUserBagSerializer.Read((global::view.PBViewUserBag)obj, protoReader);
                    }
                case 954:
                    {
                        return global::view.PBViewUserBagItemSerializer.Read((global::view.PBViewUserBagItem)obj, protoReader);
                    }
                case 955:
                    {
                        return global::view.PBViewUserBetInfoSerializer.Read((global::view.PBViewUserBetInfo)obj, protoReader);
                    }
                case 956:
                    {
                        return global::view.PBViewUserBossWarSerializer.Read((global::view.PBViewUserBossWar)obj, protoReader);
                    }
                case 957:
                    {
                        return global::view.PBViewUserBuyRecordSerializer.Read((global::view.PBViewUserBuyRecord)obj, protoReader);
                    }
                case 958:
                    {
                        return global::view.PBViewUserCrusadeShopSerializer.Read((global::view.PBViewUserCrusadeShop)obj, protoReader);
                    }
                case 959:
                    {
                        return global::view.PBViewUserCurrentBetInfoSerializer.Read((global::view.PBViewUserCurrentBetInfo)obj, protoReader);
                    }
                case 960:
                    {
                        return global::view.PBViewUserDailyTaskSerializer.Read((global::view.PBViewUserDailyTask)obj, protoReader);
                    }
                case 961:
                    {
                        return global::view.PBViewUserFormationSerializer.Read((global::view.PBViewUserFormation)obj, protoReader);
                    }
                case 962:
                    {
                        return global::view.PBViewUserFormationFragmentSerializer.Read((global::view.PBViewUserFormationFragment)obj, protoReader);
                    }
                case 963:
                    {
                        return global::view.PBViewUserFormationMaterialsSerializer.Read((global::view.PBViewUserFormationMaterials)obj, protoReader);
                    }
                case 964:
                    {
                        return global::view.PBViewUserGemShopSerializer.Read((global::view.PBViewUserGemShop)obj, protoReader);
                    }
                case 965:
                    {
                        return global::view.PBViewUserGuideSerializer.Read((global::view.PBViewUserGuide)obj, protoReader);
                    }
                // 966 is a helper key, with obj passed uncast, between PBViewUserGuide at 965 and
                // PBViewUserGuideTask at 967.
                case 966:
                    {
                        return _966(obj, protoReader);
                    }
                case 967:
                    {
                        return global::view.PBViewUserGuideTaskSerializer.Read((global::view.PBViewUserGuideTask)obj, protoReader);
                    }
                case 968:
                    {
                        return global::view.PBViewUserHerosSimpleSerializer.Read((global::view.PBViewUserHerosSimple)obj, protoReader);
                    }
                case 969:
                    {
                        return global::view.PBViewUserInviteCodeSerializer.Read((global::view.PBViewUserInviteCode)obj, protoReader);
                    }
                case 970:
                    {
                        return global::view.PBViewUserLoopRewardSerializer.Read((global::view.PBViewUserLoopReward)obj, protoReader);
                    }
                // 971 is the nested RewardArray of the loop-reward view. Its name has no PB
                // prefix, but it still follows its outer type at 970.
                case 971:
                    {
                        return global::view.PBViewUserLoopRewardRewardArraySerializer.Read((global::view.PBViewUserLoopReward.RewardArray)obj, protoReader);
                    }
                case 972:
                    {
                        return global::view.PBViewUserMobileBundleSerializer.Read((global::view.PBViewUserMobileBundle)obj, protoReader);
                    }
                case 973:
                    {
                        return global::view.PBViewUserMysteryItemSerializer.Read((global::view.PBViewUserMysteryItem)obj, protoReader);
                    }
                case 974:
                    {
                        return global::view.PBViewUserNewerTaskSerializer.Read((global::view.PBViewUserNewerTask)obj, protoReader);
                    }
                case 975:
                    {
                        return global::view.PBViewUserOpenServerAttrSerializer.Read((global::view.PBViewUserOpenServerAttr)obj, protoReader);
                    }
                case 976:
                    {
                        return global::view.PBViewUserRaidPalaceSerializer.Read((global::view.PBViewUserRaidPalace)obj, protoReader);
                    }
                case 977:
                    {
                        return global::view.PBViewUserRaidTowerSerializer.Read((global::view.PBViewUserRaidTower)obj, protoReader);
                    }
                case 978:
                    {
                        return global::view.PBViewUserRewardSerializer.Read((global::view.PBViewUserReward)obj, protoReader);
                    }
                case 979:
                    {
                        return global::view.PBViewUserRuneSerializer.Read((global::view.PBViewUserRune)obj, protoReader);
                    }
                case 980:
                    {
                        return global::view.PBViewUserServerInfoSerializer.Read((global::view.PBViewUserServerInfo)obj, protoReader);
                    }
                case 981:
                    {
                        return global::view.PBViewUserSimpleSerializer.Read((global::view.PBViewUserSimple)obj, protoReader);
                    }
                // 982 is a helper key between PBViewUserSimple at 981 and PBViewUserTask at 983.
                case 982:
                    {
                        return _982(obj, protoReader);
                    }
                case 983:
                    {
                        return global::view.PBViewUserTaskSerializer.Read((global::view.PBViewUserTask)obj, protoReader);
                    }
                case 984:
                    {
                        return global::view.PBViewUserTaskFinishDataSerializer.Read((global::view.PBViewUserTaskFinishData)obj, protoReader);
                    }
                case 985:
                    {
                        return global::view.PBViewUserTavernSerializer.Read((global::view.PBViewUserTavern)obj, protoReader);
                    }
                case 986:
                    {
                        return global::view.PBViewUserTechSerializer.Read((global::view.PBViewUserTech)obj, protoReader);
                    }
                // 987 is the tech-level type nested in PBViewUserTech, which has key 986.
                case 987:
                    {
                        return global::view.PBViewUserTechPBViewTechLevelSerializer.Read((global::view.PBViewUserTech.PBViewTechLevel)obj, protoReader);
                    }
                case 988:
                    {
                        return global::view.PBViewUserVipSerializer.Read((global::view.PBViewUserVip)obj, protoReader);
                    }
                case 989:
                    {
                        return global::view.PBViewUserWishShopItemSerializer.Read((global::view.PBViewUserWishShopItem)obj, protoReader);
                    }
                case 990:
                    {
                        return global::view.PBViewZoneSerializer.Read((global::view.PBViewZone)obj, protoReader);
                    }
                // 991 and 992 start with View rather than PBView. 'V' sorts after 'P', so they
                // come after PBViewZone at 990.
                case 991:
                    {
                        return global::view.ViewForwardBattleSerializer.Read((global::view.ViewForwardBattle)obj, protoReader);
                    }
                // 992 is the highest key with a case. Since 992 - 896 = 96, band 7 uses 97 of its
                // 128 keys.
                case 992:
                    {
                        return global::view.ViewServerForwardBattleSerializer.Read((global::view.ViewServerForwardBattle)obj, protoReader);
                    }
                // This null is the same value Deserialize6 gives for keys outside its band, so
                // that value alone cannot tell a caller whether a key is unassigned or meant for
                // another band.
                default:
                    {
                        return null;
                    }

            }
        }

        /// <summary>
        /// Overrides the TypeModel hook that turns a runtime Type into this model's integer key,
        /// and the key is what Serialize and the Deserialize band methods switch on. For example, a
        /// type listed under 900 returns 900, and Serialize then routes it to band 7, while a type
        /// that is not listed returns -1.
        /// </summary>
        protected override int GetKeyImpl(Type type)
        {
            // Receives the mapped key from TryGetValue. On a miss it is set to 0, but that value
            // is never returned.
            int key;
            // The lookup matches on exact Type equality and does not look at base types, so a
            // derived class that is not listed itself is a miss. A null type makes Dictionary
            // throw ArgumentNullException instead of returning -1.
            if (DataModelSerializer.knownTypes.TryGetValue(type, out key))
            {
                return key;
            }
            // -1 matches no case in either Deserialize band and marks the type as absent from
            // knownTypes.
            return -1;
        }
        /// <summary>
        /// Writes obj using the serializer for key. The key is routed by integer division into
        /// bands of 128. For example, key 800 / 128 = 6 goes to Serialize6, and key 992 / 128 = 7
        /// goes to Serialize7.
        /// </summary>
        protected override void Serialize(int key, object obj, global::ProtoBuf.ProtoWriter protoWriter)
        {
            // Integer division picks the band: 895 / 128 = 6 but 896 / 128 = 7, the same split as
            // between Deserialize6 and Deserialize7. C# integer division truncates toward zero, so
            // keys from -127 to -1 also give 0 and go to Serialize0.
            switch (key / 128)
            {
                // Band 0 covers keys 0 to 127.
                case 0:
                    {
                        this.Serialize0(key, obj, protoWriter);
                        // Each band call is followed by return because C# does not allow falling
                        // through into the next case. The write for this key ends here.
                        return;
                    }
                // Band 1 covers keys 128 to 255.
                case 1:
                    {
                        this.Serialize1(key, obj, protoWriter);
                        return;
                    }
                // Band 2 covers keys 256 to 383.
                case 2:
                    {
                        this.Serialize2(key, obj, protoWriter);
                        return;
                    }
                // Band 3 covers keys 384 to 511.
                case 3:
                    {
                        this.Serialize3(key, obj, protoWriter);
                        return;
                    }
                // Band 4 covers keys 512 to 639.
                case 4:
                    {
                        this.Serialize4(key, obj, protoWriter);
                        return;
                    }
                // Band 5 covers keys 640 to 767.
                case 5:
                    {
                        this.Serialize5(key, obj, protoWriter);
                        return;
                    }
                // Band 6 covers keys 768 to 895, the same range Deserialize6 reads.
                case 6:
                    {
                        this.Serialize6(key, obj, protoWriter);
                        return;
                    }
                // Band 7 covers keys 896 to 1023, while Deserialize7 has cases only up to 992.
                case 7:
                    {
                        this.Serialize7(key, obj, protoWriter);
                        return;
                    }
                // Keys of 1024 or more, and of -128 or less, end up here and are dropped. Nothing
                // is written and no exception is raised, so the caller gets no sign that obj was
                // skipped.
                default:
                    {
                        return;
                    }
            }
        }
    }
}
