/*
 * Maps an integer key from 640 to 767 to the protobuf-net reader routine for one message type, and
 * runs that routine on the given object and ProtoReader. Each case casts the untyped obj to the
 * concrete rpc type for that key. It then passes obj and the same reader to that type's static
 * Read method and returns whatever Read hands back. Most keys come in runs of three: a message
 * type, its nested PBRequest and its nested PBResponse, with messages in alphabetical order of
 * name. Keys 654, 708 and 711 go through the class's own members _654, _708 and _711 instead. A
 * key with no case returns null.
 */
namespace com.zenmera.ralrorex {
  public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// The caller must keep key and obj in step: obj has to be an instance of the type that key
    /// names. An obj of another type makes the cast in the chosen case throw InvalidCastException
    /// before Read is entered. For example, a PBPromoteHeroMessage.PBRequest passed with key 650
    /// fails the cast to PBResponse. The same object with key 649 reaches
    /// PBPromoteHeroMessagePBRequestSerializer.Read. The reader is passed straight through, so
    /// after the call it sits wherever that Read leaves it.
    /// </summary>
    public object Deserialize5(int key, object obj, ProtoBuf.ProtoReader protoReader) {
      // Keys run without gaps from 640 to 767, 128 cases in all. No serializer appears under two
      // keys, so each cast-and-read case names one distinct type. Only the literal key decides
      // which case runs, not where the case sits in the source.
      switch (key) {
        // Each serializer name is the type's dotted path with the dots removed, plus Serializer.
        // For example, rpc.PBNewerGuideMessage.PBRequest pairs with
        // rpc.PBNewerGuideMessagePBRequestSerializer. The serializer references lack global::, so
        // C# looks up rpc through the class and then com.zenmera.ralrorex, com.zenmera and com
        // before the global namespace. The cast targets are pinned to the global rpc namespace.
        case 640: return rpc.PBNewerGuideMessagePBRequestSerializer.Read((global::rpc.PBNewerGuideMessage.PBRequest)obj, protoReader);
        // Read results come back typed as object, so a caller has to cast the return value to the
        // concrete type for the key it passed. Here that type is PBNewerGuideMessage.PBResponse.
        case 641: return rpc.PBNewerGuideMessagePBResponseSerializer.Read((global::rpc.PBNewerGuideMessage.PBResponse)obj, protoReader);
        // Keys 640 and 641 cover only the nested PBRequest and PBResponse of PBNewerGuideMessage.
        // From here on, a message's own type comes first, then its PBRequest, then its PBResponse:
        // PBOnSaleBuyMessage takes 642, 643 and 644.
        case 642: return rpc.PBOnSaleBuyMessageSerializer.Read((global::rpc.PBOnSaleBuyMessage)obj, protoReader);
        case 643: return rpc.PBOnSaleBuyMessagePBRequestSerializer.Read((global::rpc.PBOnSaleBuyMessage.PBRequest)obj, protoReader);
        case 644: return rpc.PBOnSaleBuyMessagePBResponseSerializer.Read((global::rpc.PBOnSaleBuyMessage.PBResponse)obj, protoReader);
        case 645: return rpc.PBPay3PartyReceiptMessageSerializer.Read((global::rpc.PBPay3PartyReceiptMessage)obj, protoReader);
        case 646: return rpc.PBPay3PartyReceiptMessagePBRequestSerializer.Read((global::rpc.PBPay3PartyReceiptMessage.PBRequest)obj, protoReader);
        case 647: return rpc.PBPay3PartyReceiptMessagePBResponseSerializer.Read((global::rpc.PBPay3PartyReceiptMessage.PBResponse)obj, protoReader);
        // Adding or moving a case means changing the key literal, the cast target and the
        // serializer together. Mismatching the cast and the serializer would either fail to
        // compile, if Read expects another type, or feed the object to the wrong reader.
        case 648: return rpc.PBPromoteHeroMessageSerializer.Read((global::rpc.PBPromoteHeroMessage)obj, protoReader);
        case 649: return rpc.PBPromoteHeroMessagePBRequestSerializer.Read((global::rpc.PBPromoteHeroMessage.PBRequest)obj, protoReader);
        case 650: return rpc.PBPromoteHeroMessagePBResponseSerializer.Read((global::rpc.PBPromoteHeroMessage.PBResponse)obj, protoReader);
        case 651: return rpc.PBRaidInstanceFightMessageSerializer.Read((global::rpc.PBRaidInstanceFightMessage)obj, protoReader);
        case 652: return rpc.PBRaidInstanceFightMessagePBRequestSerializer.Read((global::rpc.PBRaidInstanceFightMessage.PBRequest)obj, protoReader);
        case 653: return rpc.PBRaidInstanceFightMessagePBResponseSerializer.Read((global::rpc.PBRaidInstanceFightMessage.PBResponse)obj, protoReader);
        // Key 654 does not cast obj here. It hands the unchanged object and reader to _654 and
        // returns that member's result, so this method does no type check of its own for this key.
        // It sits between the PBRaidInstanceFightMessage keys 651 to 653 and
        // PBRaidInstancePrepareMessage at 655.
        case 654: return _654(obj, protoReader);
        case 655: return rpc.PBRaidInstancePrepareMessageSerializer.Read((global::rpc.PBRaidInstancePrepareMessage)obj, protoReader);
        case 656: return rpc.PBRaidInstancePrepareMessagePBRequestSerializer.Read((global::rpc.PBRaidInstancePrepareMessage.PBRequest)obj, protoReader);
        case 657: return rpc.PBRaidInstancePrepareMessagePBResponseSerializer.Read((global::rpc.PBRaidInstancePrepareMessage.PBResponse)obj, protoReader);
        case 658: return rpc.PBRaidTowerFightMessageSerializer.Read((global::rpc.PBRaidTowerFightMessage)obj, protoReader);
        case 659: return rpc.PBRaidTowerFightMessagePBRequestSerializer.Read((global::rpc.PBRaidTowerFightMessage.PBRequest)obj, protoReader);
        case 660: return rpc.PBRaidTowerFightMessagePBResponseSerializer.Read((global::rpc.PBRaidTowerFightMessage.PBResponse)obj, protoReader);
        case 661: return rpc.PBRaidTowerPrepareMessageSerializer.Read((global::rpc.PBRaidTowerPrepareMessage)obj, protoReader);
        case 662: return rpc.PBRaidTowerPrepareMessagePBRequestSerializer.Read((global::rpc.PBRaidTowerPrepareMessage.PBRequest)obj, protoReader);
        case 663: return rpc.PBRaidTowerPrepareMessagePBResponseSerializer.Read((global::rpc.PBRaidTowerPrepareMessage.PBResponse)obj, protoReader);
        case 664: return rpc.PBRaidTowerSweepMessageSerializer.Read((global::rpc.PBRaidTowerSweepMessage)obj, protoReader);
        case 665: return rpc.PBRaidTowerSweepMessagePBRequestSerializer.Read((global::rpc.PBRaidTowerSweepMessage.PBRequest)obj, protoReader);
        case 666: return rpc.PBRaidTowerSweepMessagePBResponseSerializer.Read((global::rpc.PBRaidTowerSweepMessage.PBResponse)obj, protoReader);
        // PBTowerSweepReward is a third nested type of PBRaidTowerSweepMessage. It takes the key
        // right after that message's PBResponse, so this message spans four keys, 664 to 667, and
        // later messages start one key further on.
        case 667: return rpc.PBRaidTowerSweepMessagePBTowerSweepRewardSerializer.Read((global::rpc.PBRaidTowerSweepMessage.PBTowerSweepReward)obj, protoReader);
        case 668: return rpc.PBRecoverAccountMessageSerializer.Read((global::rpc.PBRecoverAccountMessage)obj, protoReader);
        case 669: return rpc.PBRecoverAccountMessagePBRequestSerializer.Read((global::rpc.PBRecoverAccountMessage.PBRequest)obj, protoReader);
        case 670: return rpc.PBRecoverAccountMessagePBResponseSerializer.Read((global::rpc.PBRecoverAccountMessage.PBResponse)obj, protoReader);
        case 671: return rpc.PBRecruitHeroMessageSerializer.Read((global::rpc.PBRecruitHeroMessage)obj, protoReader);
        case 672: return rpc.PBRecruitHeroMessagePBRequestSerializer.Read((global::rpc.PBRecruitHeroMessage.PBRequest)obj, protoReader);
        case 673: return rpc.PBRecruitHeroMessagePBResponseSerializer.Read((global::rpc.PBRecruitHeroMessage.PBResponse)obj, protoReader);
        // Keys 674 to 694 cover seven RedEnvelope messages, three keys each. Five are alliance
        // messages (GetAllView, GetLotteryView, LotteryOpen, Open, Send) and two are player
        // messages (Open, Send).
        case 674: return rpc.PBRedEnvelopeForAllianceGetAllViewMessageSerializer.Read((global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage)obj, protoReader);
        case 675: return rpc.PBRedEnvelopeForAllianceGetAllViewMessagePBRequestSerializer.Read((global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBRequest)obj, protoReader);
        case 676: return rpc.PBRedEnvelopeForAllianceGetAllViewMessagePBResponseSerializer.Read((global::rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBResponse)obj, protoReader);
        case 677: return rpc.PBRedEnvelopeForAllianceGetLotteryViewMessageSerializer.Read((global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage)obj, protoReader);
        case 678: return rpc.PBRedEnvelopeForAllianceGetLotteryViewMessagePBRequestSerializer.Read((global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBRequest)obj, protoReader);
        case 679: return rpc.PBRedEnvelopeForAllianceGetLotteryViewMessagePBResponseSerializer.Read((global::rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBResponse)obj, protoReader);
        case 680: return rpc.PBRedEnvelopeForAllianceLotteryOpenMessageSerializer.Read((global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage)obj, protoReader);
        case 681: return rpc.PBRedEnvelopeForAllianceLotteryOpenMessagePBRequestSerializer.Read((global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBRequest)obj, protoReader);
        case 682: return rpc.PBRedEnvelopeForAllianceLotteryOpenMessagePBResponseSerializer.Read((global::rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBResponse)obj, protoReader);
        case 683: return rpc.PBRedEnvelopeForAllianceOpenMessageSerializer.Read((global::rpc.PBRedEnvelopeForAllianceOpenMessage)obj, protoReader);
        case 684: return rpc.PBRedEnvelopeForAllianceOpenMessagePBRequestSerializer.Read((global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBRequest)obj, protoReader);
        case 685: return rpc.PBRedEnvelopeForAllianceOpenMessagePBResponseSerializer.Read((global::rpc.PBRedEnvelopeForAllianceOpenMessage.PBResponse)obj, protoReader);
        case 686: return rpc.PBRedEnvelopeForAllianceSendMessageSerializer.Read((global::rpc.PBRedEnvelopeForAllianceSendMessage)obj, protoReader);
        case 687: return rpc.PBRedEnvelopeForAllianceSendMessagePBRequestSerializer.Read((global::rpc.PBRedEnvelopeForAllianceSendMessage.PBRequest)obj, protoReader);
        case 688: return rpc.PBRedEnvelopeForAllianceSendMessagePBResponseSerializer.Read((global::rpc.PBRedEnvelopeForAllianceSendMessage.PBResponse)obj, protoReader);
        case 689: return rpc.PBRedEnvelopeForPlayerOpenMessageSerializer.Read((global::rpc.PBRedEnvelopeForPlayerOpenMessage)obj, protoReader);
        case 690: return rpc.PBRedEnvelopeForPlayerOpenMessagePBRequestSerializer.Read((global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBRequest)obj, protoReader);
        case 691: return rpc.PBRedEnvelopeForPlayerOpenMessagePBResponseSerializer.Read((global::rpc.PBRedEnvelopeForPlayerOpenMessage.PBResponse)obj, protoReader);
        case 692: return rpc.PBRedEnvelopeForPlayerSendMessageSerializer.Read((global::rpc.PBRedEnvelopeForPlayerSendMessage)obj, protoReader);
        case 693: return rpc.PBRedEnvelopeForPlayerSendMessagePBRequestSerializer.Read((global::rpc.PBRedEnvelopeForPlayerSendMessage.PBRequest)obj, protoReader);
        case 694: return rpc.PBRedEnvelopeForPlayerSendMessagePBResponseSerializer.Read((global::rpc.PBRedEnvelopeForPlayerSendMessage.PBResponse)obj, protoReader);
        case 695: return rpc.PBRefreshActivityMessageSerializer.Read((global::rpc.PBRefreshActivityMessage)obj, protoReader);
        case 696: return rpc.PBRefreshActivityMessagePBRequestSerializer.Read((global::rpc.PBRefreshActivityMessage.PBRequest)obj, protoReader);
        case 697: return rpc.PBRefreshActivityMessagePBResponseSerializer.Read((global::rpc.PBRefreshActivityMessage.PBResponse)obj, protoReader);
        case 698: return rpc.PBRegisterIOSNoteMessageSerializer.Read((global::rpc.PBRegisterIOSNoteMessage)obj, protoReader);
        case 699: return rpc.PBRegisterIOSNoteMessagePBRequestSerializer.Read((global::rpc.PBRegisterIOSNoteMessage.PBRequest)obj, protoReader);
        case 700: return rpc.PBRegisterIOSNoteMessagePBResponseSerializer.Read((global::rpc.PBRegisterIOSNoteMessage.PBResponse)obj, protoReader);
        case 701: return rpc.PBRegisterMessageSerializer.Read((global::rpc.PBRegisterMessage)obj, protoReader);
        case 702: return rpc.PBRegisterMessagePBRequestSerializer.Read((global::rpc.PBRegisterMessage.PBRequest)obj, protoReader);
        case 703: return rpc.PBRegisterMessagePBResponseSerializer.Read((global::rpc.PBRegisterMessage.PBResponse)obj, protoReader);
        case 704: return rpc.PBRejectInviteMessageSerializer.Read((global::rpc.PBRejectInviteMessage)obj, protoReader);
        case 705: return rpc.PBRejectInviteMessagePBRequestSerializer.Read((global::rpc.PBRejectInviteMessage.PBRequest)obj, protoReader);
        case 706: return rpc.PBRejectInviteMessagePBResponseSerializer.Read((global::rpc.PBRejectInviteMessage.PBResponse)obj, protoReader);
        // Keys 707 to 711 break the usual triple. The message type is at 707, PBRequest at 709 and
        // PBResponse at 710, while 708 and 711 go to _708 and _711.
        case 707: return rpc.PBResortBagMessageSerializer.Read((global::rpc.PBResortBagMessage)obj, protoReader);
        // As with 654, obj reaches _708 uncast, so a wrong object type for this key is not caught
        // by this switch.
        case 708: return _708(obj, protoReader);
        case 709: return rpc.PBResortBagMessagePBRequestSerializer.Read((global::rpc.PBResortBagMessage.PBRequest)obj, protoReader);
        case 710: return rpc.PBResortBagMessagePBResponseSerializer.Read((global::rpc.PBResortBagMessage.PBResponse)obj, protoReader);
        // Key 711 comes after the PBResponse at 710. It is handed to _711 with the same uncast obj
        // and reader, and its result is returned as is.
        case 711: return _711(obj, protoReader);
        case 712: return rpc.PBSacrificeHeroMessageSerializer.Read((global::rpc.PBSacrificeHeroMessage)obj, protoReader);
        case 713: return rpc.PBSacrificeHeroMessagePBRequestSerializer.Read((global::rpc.PBSacrificeHeroMessage.PBRequest)obj, protoReader);
        case 714: return rpc.PBSacrificeHeroMessagePBResponseSerializer.Read((global::rpc.PBSacrificeHeroMessage.PBResponse)obj, protoReader);
        case 715: return rpc.PBSelectHeroMessageSerializer.Read((global::rpc.PBSelectHeroMessage)obj, protoReader);
        case 716: return rpc.PBSelectHeroMessagePBRequestSerializer.Read((global::rpc.PBSelectHeroMessage.PBRequest)obj, protoReader);
        case 717: return rpc.PBSelectHeroMessagePBResponseSerializer.Read((global::rpc.PBSelectHeroMessage.PBResponse)obj, protoReader);
        case 718: return rpc.PBSendAllianceMailMessageSerializer.Read((global::rpc.PBSendAllianceMailMessage)obj, protoReader);
        case 719: return rpc.PBSendAllianceMailMessagePBRequestSerializer.Read((global::rpc.PBSendAllianceMailMessage.PBRequest)obj, protoReader);
        case 720: return rpc.PBSendAllianceMailMessagePBResponseSerializer.Read((global::rpc.PBSendAllianceMailMessage.PBResponse)obj, protoReader);
        case 721: return rpc.PBSendClientErrorMessageSerializer.Read((global::rpc.PBSendClientErrorMessage)obj, protoReader);
        case 722: return rpc.PBSendClientErrorMessagePBRequestSerializer.Read((global::rpc.PBSendClientErrorMessage.PBRequest)obj, protoReader);
        case 723: return rpc.PBSendClientErrorMessagePBResponseSerializer.Read((global::rpc.PBSendClientErrorMessage.PBResponse)obj, protoReader);
        case 724: return rpc.PBSendMailMessageSerializer.Read((global::rpc.PBSendMailMessage)obj, protoReader);
        case 725: return rpc.PBSendMailMessagePBRequestSerializer.Read((global::rpc.PBSendMailMessage.PBRequest)obj, protoReader);
        case 726: return rpc.PBSendMailMessagePBResponseSerializer.Read((global::rpc.PBSendMailMessage.PBResponse)obj, protoReader);
        case 727: return rpc.PBSetEvaluationLinkResultMessageSerializer.Read((global::rpc.PBSetEvaluationLinkResultMessage)obj, protoReader);
        case 728: return rpc.PBSetEvaluationLinkResultMessagePBRequestSerializer.Read((global::rpc.PBSetEvaluationLinkResultMessage.PBRequest)obj, protoReader);
        case 729: return rpc.PBSetEvaluationLinkResultMessagePBResponseSerializer.Read((global::rpc.PBSetEvaluationLinkResultMessage.PBResponse)obj, protoReader);
        case 730: return rpc.PBSetNameMessageSerializer.Read((global::rpc.PBSetNameMessage)obj, protoReader);
        case 731: return rpc.PBSetNameMessagePBRequestSerializer.Read((global::rpc.PBSetNameMessage.PBRequest)obj, protoReader);
        case 732: return rpc.PBSetNameMessagePBResponseSerializer.Read((global::rpc.PBSetNameMessage.PBResponse)obj, protoReader);
        case 733: return rpc.PBSetNameUseMojoMessageSerializer.Read((global::rpc.PBSetNameUseMojoMessage)obj, protoReader);
        case 734: return rpc.PBSetNameUseMojoMessagePBRequestSerializer.Read((global::rpc.PBSetNameUseMojoMessage.PBRequest)obj, protoReader);
        case 735: return rpc.PBSetNameUseMojoMessagePBResponseSerializer.Read((global::rpc.PBSetNameUseMojoMessage.PBResponse)obj, protoReader);
        case 736: return rpc.PBShopExchangeMessageSerializer.Read((global::rpc.PBShopExchangeMessage)obj, protoReader);
        case 737: return rpc.PBShopExchangeMessagePBRequestSerializer.Read((global::rpc.PBShopExchangeMessage.PBRequest)obj, protoReader);
        case 738: return rpc.PBShopExchangeMessagePBResponseSerializer.Read((global::rpc.PBShopExchangeMessage.PBResponse)obj, protoReader);
        case 739: return rpc.PBShopRefreshMessageSerializer.Read((global::rpc.PBShopRefreshMessage)obj, protoReader);
        case 740: return rpc.PBShopRefreshMessagePBRequestSerializer.Read((global::rpc.PBShopRefreshMessage.PBRequest)obj, protoReader);
        case 741: return rpc.PBShopRefreshMessagePBResponseSerializer.Read((global::rpc.PBShopRefreshMessage.PBResponse)obj, protoReader);
        case 742: return rpc.PBSSOCreateAllianceMessageSerializer.Read((global::rpc.PBSSOCreateAllianceMessage)obj, protoReader);
        case 743: return rpc.PBSSOCreateAllianceMessagePBRequestSerializer.Read((global::rpc.PBSSOCreateAllianceMessage.PBRequest)obj, protoReader);
        case 744: return rpc.PBSSOCreateAllianceMessagePBResponseSerializer.Read((global::rpc.PBSSOCreateAllianceMessage.PBResponse)obj, protoReader);
        case 745: return rpc.PBStarChestOpenMessageSerializer.Read((global::rpc.PBStarChestOpenMessage)obj, protoReader);
        case 746: return rpc.PBStarChestOpenMessagePBRequestSerializer.Read((global::rpc.PBStarChestOpenMessage.PBRequest)obj, protoReader);
        case 747: return rpc.PBStarChestOpenMessagePBResponseSerializer.Read((global::rpc.PBStarChestOpenMessage.PBResponse)obj, protoReader);
        // PBSyncMessage (748 to 750) and PBSyncStaminaMessage (751 to 753) are distinct types with
        // distinct serializers. Using a key from one run with an object from the other fails the
        // cast.
        case 748: return rpc.PBSyncMessageSerializer.Read((global::rpc.PBSyncMessage)obj, protoReader);
        case 749: return rpc.PBSyncMessagePBRequestSerializer.Read((global::rpc.PBSyncMessage.PBRequest)obj, protoReader);
        case 750: return rpc.PBSyncMessagePBResponseSerializer.Read((global::rpc.PBSyncMessage.PBResponse)obj, protoReader);
        case 751: return rpc.PBSyncStaminaMessageSerializer.Read((global::rpc.PBSyncStaminaMessage)obj, protoReader);
        case 752: return rpc.PBSyncStaminaMessagePBRequestSerializer.Read((global::rpc.PBSyncStaminaMessage.PBRequest)obj, protoReader);
        case 753: return rpc.PBSyncStaminaMessagePBResponseSerializer.Read((global::rpc.PBSyncStaminaMessage.PBResponse)obj, protoReader);
        case 754: return rpc.PBSynthesisArtifactMessageSerializer.Read((global::rpc.PBSynthesisArtifactMessage)obj, protoReader);
        case 755: return rpc.PBSynthesisArtifactMessagePBRequestSerializer.Read((global::rpc.PBSynthesisArtifactMessage.PBRequest)obj, protoReader);
        case 756: return rpc.PBSynthesisArtifactMessagePBResponseSerializer.Read((global::rpc.PBSynthesisArtifactMessage.PBResponse)obj, protoReader);
        case 757: return rpc.PBSynthesisEquipMessageSerializer.Read((global::rpc.PBSynthesisEquipMessage)obj, protoReader);
        case 758: return rpc.PBSynthesisEquipMessagePBRequestSerializer.Read((global::rpc.PBSynthesisEquipMessage.PBRequest)obj, protoReader);
        case 759: return rpc.PBSynthesisEquipMessagePBResponseSerializer.Read((global::rpc.PBSynthesisEquipMessage.PBResponse)obj, protoReader);
        // Keys 760 to 765 follow the same message, PBRequest and PBResponse layout as the rest,
        // each with its own serializer.
        case 760: return rpc.PBTestForwardLayoutMessageSerializer.Read((global::rpc.PBTestForwardLayoutMessage)obj, protoReader);
        case 761: return rpc.PBTestForwardLayoutMessagePBRequestSerializer.Read((global::rpc.PBTestForwardLayoutMessage.PBRequest)obj, protoReader);
        case 762: return rpc.PBTestForwardLayoutMessagePBResponseSerializer.Read((global::rpc.PBTestForwardLayoutMessage.PBResponse)obj, protoReader);
        case 763: return rpc.PBTestRemoveForwardBattleMessageSerializer.Read((global::rpc.PBTestRemoveForwardBattleMessage)obj, protoReader);
        case 764: return rpc.PBTestRemoveForwardBattleMessagePBRequestSerializer.Read((global::rpc.PBTestRemoveForwardBattleMessage.PBRequest)obj, protoReader);
        case 765: return rpc.PBTestRemoveForwardBattleMessagePBResponseSerializer.Read((global::rpc.PBTestRemoveForwardBattleMessage.PBResponse)obj, protoReader);
        // PBUnEquipHeroMessage has its own type at 766 and its PBRequest at 767, the highest key
        // handled. Key 768 and above fall to the default.
        case 766: return rpc.PBUnEquipHeroMessageSerializer.Read((global::rpc.PBUnEquipHeroMessage)obj, protoReader);
        case 767: return rpc.PBUnEquipHeroMessagePBRequestSerializer.Read((global::rpc.PBUnEquipHeroMessage.PBRequest)obj, protoReader);
        // A key outside 640 to 767, including any negative key, returns null without casting obj
        // or calling anything on protoReader, so nothing is read from the stream.
        default: return null;
      }
    }
  }
}
