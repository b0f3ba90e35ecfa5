/*
 * Maps a numeric type key to the matching static Write method for a protobuf-net view type, as one
 * partial piece of a serializer that derives from TypeModel. Control enters through Serialize7,
 * which picks a case by key, converts obj to the concrete type and hands it with the caller's
 * ProtoWriter to that type's serializer. No fields are kept here; the writer is the state carried
 * through. Message types are converted with a reference cast, while the five enum keys first unbox
 * obj to int. Keys with no case fall to the default branch.
 */
using System;
namespace com.zenmera.ralrorex {
    public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Writes obj with the message writer picked by key, which covers keys 896 to 992. Each
        /// key is tied to exactly one view type, so key and the runtime type of obj must agree. A
        /// mismatched pair throws InvalidCastException at the cast, before anything is written.
        /// </summary>
        public void Serialize7(int key, System.Object obj, global::ProtoBuf.ProtoWriter protoWriter)
        {
            // Every key from 896 to 992 is present, 97 cases, each ending in break, so no key runs
            // into a neighbour's writer. Serialize7 returns void and reports nothing, so success
            // shows only in what protoWriter received; for example key 904 reaches
            // PBViewItemSerializer and no other writer.
            switch (key) {
                // Message cases use a reference cast, so a null obj passes the cast and reaches
                // Write as null; what follows then depends on the called serializer, not on this
                // switch.
                case 896:
                    global::view.PBViewGlobalNotificationPBViewL10nKeyValueSerializer.Write((global::view.PBViewGlobalNotification.PBViewL10nKeyValue)obj, protoWriter);
                    break;
                // Nested types get serializers whose names join the outer and inner names, here
                // PBViewGlobalNotification, PBViewL10nKeyValue and PBExtraMsg. The cast still
                // names the nested type, so an instance of the outer PBViewL10nKeyValue sent with
                // key 897 fails the cast and is not written under its parent's key.
                case 897:
                    global::view.PBViewGlobalNotificationPBViewL10nKeyValuePBExtraMsgSerializer.Write((global::view.PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg)obj, protoWriter);
                    break;
                case 898:
                    global::view.PBViewHelpUserInfoSerializer.Write((global::view.PBViewHelpUserInfo)obj, protoWriter);
                    break;
                // The cast accepts obj of the named type or of any type derived from it, and the
                // writer used is always the one for the named type, not for obj's runtime type.
                case 899:
                    global::view.PBViewHeroSerializer.Write((global::view.PBViewHero)obj, protoWriter);
                    break;
                case 900:
                    global::view.PBViewHeroArtifactSerializer.Write((global::view.PBViewHeroArtifact)obj, protoWriter);
                    break;
                case 901:
                    global::view.PBViewHeroSimpleSerializer.Write((global::view.PBViewHeroSimple)obj, protoWriter);
                    break;
                case 902:
                    global::view.PBViewHostSerializer.Write((global::view.PBViewHost)obj, protoWriter);
                    break;
                case 903:
                    global::view.PBViewInstanceSerializer.Write((global::view.PBViewInstance)obj, protoWriter);
                    break;
                case 904:
                    global::view.PBViewItemSerializer.Write((global::view.PBViewItem)obj, protoWriter);
                    break;
                case 905:
                    global::view.PBViewLayoutSerializer.Write((global::view.PBViewLayout)obj, protoWriter);
                    break;
                case 906:
                    global::view.PBViewMailTransferContentSerializer.Write((global::view.PBViewMailTransferContent)obj, protoWriter);
                    break;
                // Pair nested in PBViewMailTransferContent is its own type with key 907; the Pair
                // nested in PBViewNotification is a different type under key 914, so passing one
                // here throws at the cast even though the short names match.
                case 907:
                    global::view.PBViewMailTransferContentPairSerializer.Write((global::view.PBViewMailTransferContent.Pair)obj, protoWriter);
                    break;
                case 908:
                    global::view.PBViewMailTransferContentStorageContentSerializer.Write((global::view.PBViewMailTransferContent.StorageContent)obj, protoWriter);
                    break;
                case 909:
                    global::view.PBViewMistyFriendHelpSerializer.Write((global::view.PBViewMistyFriendHelp)obj, protoWriter);
                    break;
                case 910:
                    global::view.PBViewMistyInstanceSerializer.Write((global::view.PBViewMistyInstance)obj, protoWriter);
                    break;
                case 911:
                    global::view.PBViewMistyInviteRecordSerializer.Write((global::view.PBViewMistyInviteRecord)obj, protoWriter);
                    break;
                case 912:
                    global::view.PBViewMonthCardSerializer.Write((global::view.PBViewMonthCard)obj, protoWriter);
                    break;
                case 913:
                    global::view.PBViewNotificationSerializer.Write((global::view.PBViewNotification)obj, protoWriter);
                    break;
                case 914:
                    global::view.PBViewNotificationPairSerializer.Write((global::view.PBViewNotification.Pair)obj, protoWriter);
                    break;
                // Enum keys unbox obj to int and then convert to the enum. obj may therefore be a
                // boxed int or a boxed enum whose underlying type is int; a boxed 3 under key 915
                // is written as PBNotificationType with value 3. A null obj throws
                // NullReferenceException at the unbox, and a boxed long or short throws
                // InvalidCastException, because unboxing needs an exact match.
                case 915:
                    global::view.PBViewNotificationPBNotificationTypeSerializer.Write((global::view.PBViewNotification.PBNotificationType)(int)obj, protoWriter);
                    break;
                case 916:
                    global::view.PBViewNotificationPBViewNotificationDataSerializer.Write((global::view.PBViewNotification.PBViewNotificationData)obj, protoWriter);
                    break;
                case 917:
                    global::view.PBViewPVPOpponentSerializer.Write((global::view.PBViewPVPOpponent)obj, protoWriter);
                    break;
                // Same unbox-then-convert step as key 915. The enum conversion does not check the
                // value, so an int that matches no named PBGrabProb member is still passed on as
                // that enum type.
                case 918:
                    global::view.PBViewPVPOpponentPBGrabProbSerializer.Write((global::view.PBViewPVPOpponent.PBGrabProb)(int)obj, protoWriter);
                    break;
                case 919:
                    global::view.PBViewPVPRankItemSerializer.Write((global::view.PBViewPVPRankItem)obj, protoWriter);
                    break;
                case 920:
                    global::view.PBViewPVPSimpleSerializer.Write((global::view.PBViewPVPSimple)obj, protoWriter);
                    break;
                case 921:
                    global::view.PBViewRaidInstanceSerializer.Write((global::view.PBViewRaidInstance)obj, protoWriter);
                    break;
                case 922:
                    global::view.PBViewRaidTowerRankItemSerializer.Write((global::view.PBViewRaidTowerRankItem)obj, protoWriter);
                    break;
                case 923:
                    global::view.PBViewRankItemSerializer.Write((global::view.PBViewRankItem)obj, protoWriter);
                    break;
                case 924:
                    global::view.PBViewRedEnvelopForAllianceSerializer.Write((global::view.PBViewRedEnvelopForAlliance)obj, protoWriter);
                    break;
                // The serializer name runs the outer type name and the nested enum name together.
                // As with the other enum keys, a boxed -1 would be unboxed and passed on as
                // PBRedEnvelopForAllianceStatusType -1 without any range check here.
                case 925:
                    global::view.PBViewRedEnvelopForAlliancePBRedEnvelopForAllianceStatusTypeSerializer.Write((global::view.PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType)(int)obj, protoWriter);
                    break;
                case 926:
                    global::view.PBViewRedEnvelopForAllianceLotterySerializer.Write((global::view.PBViewRedEnvelopForAllianceLottery)obj, protoWriter);
                    break;
                case 927:
                    global::view.PBViewRedEnvelopForPlayerSerializer.Write((global::view.PBViewRedEnvelopForPlayer)obj, protoWriter);
                    break;
                case 928:
                    global::view.PBViewRewardSerializer.Write((global::view.PBViewReward)obj, protoWriter);
                    break;
                case 929:
                    global::view.PBViewServerSerializer.Write((global::view.PBViewServer)obj, protoWriter);
                    break;
                case 930:
                    global::view.PBViewServerForwardBattleBetInfoSerializer.Write((global::view.PBViewServerForwardBattleBetInfo)obj, protoWriter);
                    break;
                case 931:
                    global::view.PBViewServerForwardBattleVSTableSerializer.Write((global::view.PBViewServerForwardBattleVSTable)obj, protoWriter);
                    break;
                case 932:
                    global::view.PBViewSingleRaidInstanceSerializer.Write((global::view.PBViewSingleRaidInstance)obj, protoWriter);
                    break;
                case 933:
                    global::view.PBViewSkillSerializer.Write((global::view.PBViewSkill)obj, protoWriter);
                    break;
                case 934:
                    global::view.PBViewSoldierLevelSerializer.Write((global::view.PBViewSoldierLevel)obj, protoWriter);
                    break;
                case 935:
                    global::view.PBViewSoulFragmentSerializer.Write((global::view.PBViewSoulFragment)obj, protoWriter);
                    break;
                case 936:
                    global::view.PBViewStarChestSerializer.Write((global::view.PBViewStarChest)obj, protoWriter);
                    break;
                case 937:
                    global::view.PBViewTimeZoneSerializer.Write((global::view.PBViewTimeZone)obj, protoWriter);
                    break;
                case 938:
                    global::view.PBViewTopRankSerializer.Write((global::view.PBViewTopRank)obj, protoWriter);
                    break;
                case 939:
                    global::view.PBViewUpdateSerializer.Write((global::view.PBViewUpdate)obj, protoWriter);
                    break;
                case 940:
                    global::view.PBViewUserSerializer.Write((global::view.PBViewUser)obj, protoWriter);
                    break;
                case 941:
                    global::view.PBViewUserAccountSerializer.Write((global::view.PBViewUserAccount)obj, protoWriter);
                    break;
                case 942:
                    global::view.PBViewUserAccountNewSerializer.Write((global::view.PBViewUserAccountNew)obj, protoWriter);
                    break;
                case 943:
                    global::view.PBViewUserActivitySerializer.Write((global::view.PBViewUserActivity)obj, protoWriter);
                    break;
                case 944:
                    global::view.PBViewUserActivityPBActivityOtherViewSerializer.Write((global::view.PBViewUserActivity.PBActivityOtherView)obj, protoWriter);
                    break;
                case 945:
                    global::view.PBViewUserActivityPBUserExtendDataSerializer.Write((global::view.PBViewUserActivity.PBUserExtendData)obj, protoWriter);
                    break;
                // Two levels of nesting: PBUserActivityEntry sits inside PBUserExtendData, which
                // sits inside PBViewUserActivity, and keys 943, 945 and 946 each cover one level.
                // Writing an entry therefore needs key 946; an entry sent with 945 fails the cast.
                case 946:
                    global::view.PBViewUserActivityPBUserExtendDataPBUserActivityEntrySerializer.Write((global::view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry)obj, protoWriter);
                    break;
                case 947:
                    global::view.PBViewUserAdvanceFormationSerializer.Write((global::view.PBViewUserAdvanceFormation)obj, protoWriter);
                    break;
                case 948:
                    global::view.PBViewUserAllianceAttributeSerializer.Write((global::view.PBViewUserAllianceAttribute)obj, protoWriter);
                    break;
                case 949:
                    global::view.PBViewUserAllianceBossWarSerializer.Write((global::view.PBViewUserAllianceBossWar)obj, protoWriter);
                    break;
                case 950:
                    global::view.PBViewUserAltarSerializer.Write((global::view.PBViewUserAltar)obj, protoWriter);
                    break;
                case 951:
                    global::view.PBViewUserArmyDataSerializer.Write((global::view.PBViewUserArmyData)obj, protoWriter);
                    break;
                case 952:
                    global::view.PBViewUserArtifactSkillSerializer.Write((global::view.PBViewUserArtifactSkill)obj, protoWriter);
                    break;
                case 953:
                    global::view.PBViewUserBagSerializer.Write((global::view.PBViewUserBag)obj, protoWriter);
                    break;
                case 954:
                    global::view.PBViewUserBagItemSerializer.Write((global::view.PBViewUserBagItem)obj, protoWriter);
                    break;
                case 955:
                    global::view.PBViewUserBetInfoSerializer.Write((global::view.PBViewUserBetInfo)obj, protoWriter);
                    break;
                case 956:
                    global::view.PBViewUserBossWarSerializer.Write((global::view.PBViewUserBossWar)obj, protoWriter);
                    break;
                case 957:
                    global::view.PBViewUserBuyRecordSerializer.Write((global::view.PBViewUserBuyRecord)obj, protoWriter);
                    break;
                case 958:
                    global::view.PBViewUserCrusadeShopSerializer.Write((global::view.PBViewUserCrusadeShop)obj, protoWriter);
                    break;
                case 959:
                    global::view.PBViewUserCurrentBetInfoSerializer.Write((global::view.PBViewUserCurrentBetInfo)obj, protoWriter);
                    break;
                case 960:
                    global::view.PBViewUserDailyTaskSerializer.Write((global::view.PBViewUserDailyTask)obj, protoWriter);
                    break;
                case 961:
                    global::view.PBViewUserFormationSerializer.Write((global::view.PBViewUserFormation)obj, protoWriter);
                    break;
                case 962:
                    global::view.PBViewUserFormationFragmentSerializer.Write((global::view.PBViewUserFormationFragment)obj, protoWriter);
                    break;
                case 963:
                    global::view.PBViewUserFormationMaterialsSerializer.Write((global::view.PBViewUserFormationMaterials)obj, protoWriter);
                    break;
                case 964:
                    global::view.PBViewUserGemShopSerializer.Write((global::view.PBViewUserGemShop)obj, protoWriter);
                    break;
                case 965:
                    global::view.PBViewUserGuideSerializer.Write((global::view.PBViewUserGuide)obj, protoWriter);
                    break;
                // PBGuideStatus is an enum nested in PBViewUserGuide (965), while
                // PBViewUserGuideTask (967) is a separate top-level class; only the cast tells
                // them apart, so each needs its own key.
                case 966:
                    global::view.PBViewUserGuidePBGuideStatusSerializer.Write((global::view.PBViewUserGuide.PBGuideStatus)(int)obj, protoWriter);
                    break;
                case 967:
                    global::view.PBViewUserGuideTaskSerializer.Write((global::view.PBViewUserGuideTask)obj, protoWriter);
                    break;
                case 968:
                    global::view.PBViewUserHerosSimpleSerializer.Write((global::view.PBViewUserHerosSimple)obj, protoWriter);
                    break;
                case 969:
                    global::view.PBViewUserInviteCodeSerializer.Write((global::view.PBViewUserInviteCode)obj, protoWriter);
                    break;
                case 970:
                    global::view.PBViewUserLoopRewardSerializer.Write((global::view.PBViewUserLoopReward)obj, protoWriter);
                    break;
                // RewardArray is nested in PBViewUserLoopReward (970); PBViewReward (928) and
                // PBViewUserReward (978) are separate types, so choosing among the reward keys
                // depends on the exact type being written.
                case 971:
                    global::view.PBViewUserLoopRewardRewardArraySerializer.Write((global::view.PBViewUserLoopReward.RewardArray)obj, protoWriter);
                    break;
                case 972:
                    global::view.PBViewUserMobileBundleSerializer.Write((global::view.PBViewUserMobileBundle)obj, protoWriter);
                    break;
                case 973:
                    global::view.PBViewUserMysteryItemSerializer.Write((global::view.PBViewUserMysteryItem)obj, protoWriter);
                    break;
                case 974:
                    global::view.PBViewUserNewerTaskSerializer.Write((global::view.PBViewUserNewerTask)obj, protoWriter);
                    break;
                case 975:
                    global::view.PBViewUserOpenServerAttrSerializer.Write((global::view.PBViewUserOpenServerAttr)obj, protoWriter);
                    break;
                case 976:
                    global::view.PBViewUserRaidPalaceSerializer.Write((global::view.PBViewUserRaidPalace)obj, protoWriter);
                    break;
                case 977:
                    global::view.PBViewUserRaidTowerSerializer.Write((global::view.PBViewUserRaidTower)obj, protoWriter);
                    break;
                case 978:
                    global::view.PBViewUserRewardSerializer.Write((global::view.PBViewUserReward)obj, protoWriter);
                    break;
                case 979:
                    global::view.PBViewUserRuneSerializer.Write((global::view.PBViewUserRune)obj, protoWriter);
                    break;
                case 980:
                    global::view.PBViewUserServerInfoSerializer.Write((global::view.PBViewUserServerInfo)obj, protoWriter);
                    break;
                case 981:
                    global::view.PBViewUserSimpleSerializer.Write((global::view.PBViewUserSimple)obj, protoWriter);
                    break;
                // Last of the five enum keys (915, 918, 925, 966, 982); UserSex is nested in
                // PBViewUserSimple (981) and follows the same int unbox, so a null obj throws here
                // too.
                case 982:
                    global::view.PBViewUserSimpleUserSexSerializer.Write((global::view.PBViewUserSimple.UserSex)(int)obj, protoWriter);
                    break;
                case 983:
                    global::view.PBViewUserTaskSerializer.Write((global::view.PBViewUserTask)obj, protoWriter);
                    break;
                case 984:
                    global::view.PBViewUserTaskFinishDataSerializer.Write((global::view.PBViewUserTaskFinishData)obj, protoWriter);
                    break;
                case 985:
                    global::view.PBViewUserTavernSerializer.Write((global::view.PBViewUserTavern)obj, protoWriter);
                    break;
                case 986:
                    global::view.PBViewUserTechSerializer.Write((global::view.PBViewUserTech)obj, protoWriter);
                    break;
                case 987:
                    global::view.PBViewUserTechPBViewTechLevelSerializer.Write((global::view.PBViewUserTech.PBViewTechLevel)obj, protoWriter);
                    break;
                case 988:
                    global::view.PBViewUserVipSerializer.Write((global::view.PBViewUserVip)obj, protoWriter);
                    break;
                case 989:
                    global::view.PBViewUserWishShopItemSerializer.Write((global::view.PBViewUserWishShopItem)obj, protoWriter);
                    break;
                case 990:
                    global::view.PBViewZoneSerializer.Write((global::view.PBViewZone)obj, protoWriter);
                    break;
                // ViewForwardBattle and ViewServerForwardBattle lack the PB prefix but are handled
                // the same way. ViewServerForwardBattle (992) and PBViewServerForwardBattleVSTable
                // (931) are unrelated casts.
                case 991:
                    global::view.ViewForwardBattleSerializer.Write((global::view.ViewForwardBattle)obj, protoWriter);
                    break;
                case 992:
                    global::view.ViewServerForwardBattleSerializer.Write((global::view.ViewServerForwardBattle)obj, protoWriter);
                    break;
                // An unlisted key such as 895 or 993 lands here and returns without touching
                // protoWriter or throwing, so an out-of-range key shows up only as a missing
                // message, never as an error.
                default:
                    break;
            }
        }
    }
}
#pragma warning restore 1591, 1570, 1587
