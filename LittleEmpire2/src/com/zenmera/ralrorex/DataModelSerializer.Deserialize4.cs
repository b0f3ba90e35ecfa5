/*
 * Routes integer type keys 512 through 639 to the matching generated read routine, as one slice of
 * the DataModelSerializer partial class that extends protobuf-net's TypeModel. Each case casts the
 * untyped obj to one exact rpc type and passes it, with the caller's ProtoReader, to that type's
 * serializer's static Read, returning whatever Read returns. Most keys come in consecutive runs of
 * three per message family: the outer message first, then its nested PBRequest, then its nested
 * PBResponse. Two keys hand the work to separate helper methods instead. A key with no case
 * returns null without the reader being touched here.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace com.zenmera.ralrorex
{
    public sealed partial class DataModelSerializer : TypeModel
    {
        /// <summary>
        /// Reads one message for the type registered under key and covers keys 512 through 639
        /// only. obj is the instance handed to that type's Read, after being cast to the exact type
        /// the key names. The result is whatever that Read returns, or null when key has no case
        /// here.
        /// </summary>
        public object Deserialize4(int key, object obj, ProtoReader protoReader)
        {
            // Every case returns directly, so nothing falls through and there is no default
            // branch; a key without a matching case leaves the switch and reaches the final return
            // null. For example, key 511 or key 640 selects nothing, so no cast is attempted and
            // no Read is called. Because of that, a null result cannot tell an unknown key apart
            // from a Read that itself returned null, and a caller that needs the difference has to
            // check the key range itself.
            switch (key)
            {
            // Only the PBResponse of the PBGetRandomUserMessage family has a case in this method;
            // its outer type and its PBRequest have no key between 512 and 639, so this range does
            // not begin at a family boundary.
            case 512:
                // The cast runs before Read is entered: an obj of an unrelated runtime type makes
                // this line throw InvalidCastException, so Read never receives an instance of the
                // wrong type. The same holds for every direct-Read case below, each with its own
                // exact target type.
                return rpc.PBGetRandomUserMessagePBResponseSerializer.Read((rpc.PBGetRandomUserMessage.PBResponse) obj, protoReader);
            // From here the usual run of three is visible: 513 is the outer
            // PBGetServerListMessage, 514 its nested PBRequest and 515 its nested PBResponse.
            // Tracing key 514, obj is cast to PBGetServerListMessage.PBRequest and handed with
            // protoReader to PBGetServerListMessagePBRequestSerializer.Read. Passing a
            // PBGetServerListMessage.PBResponse under 514 would fail at the cast instead.
            case 513:
                return rpc.PBGetServerListMessageSerializer.Read((rpc.PBGetServerListMessage) obj, protoReader);
            case 514:
                return rpc.PBGetServerListMessagePBRequestSerializer.Read((rpc.PBGetServerListMessage.PBRequest) obj, protoReader);
            case 515:
                return rpc.PBGetServerListMessagePBResponseSerializer.Read((rpc.PBGetServerListMessage.PBResponse) obj, protoReader);
            // PBGetServerListMessage2 is a separate family from PBGetServerListMessage, with its
            // own keys 516 to 518 and its own serializers. An object from one family sent under
            // the other family's key fails at the cast even though the nested type names PBRequest
            // and PBResponse match.
            case 516:
                return rpc.PBGetServerListMessage2Serializer.Read((rpc.PBGetServerListMessage2) obj, protoReader);
            case 517:
                return rpc.PBGetServerListMessage2PBRequestSerializer.Read((rpc.PBGetServerListMessage2.PBRequest) obj, protoReader);
            case 518:
                return rpc.PBGetServerListMessage2PBResponseSerializer.Read((rpc.PBGetServerListMessage2.PBResponse) obj, protoReader);
            case 519:
                return rpc.PBGetTaskRewardMessageSerializer.Read((rpc.PBGetTaskRewardMessage) obj, protoReader);
            case 520:
                return rpc.PBGetTaskRewardMessagePBRequestSerializer.Read((rpc.PBGetTaskRewardMessage.PBRequest) obj, protoReader);
            case 521:
                return rpc.PBGetTaskRewardMessagePBResponseSerializer.Read((rpc.PBGetTaskRewardMessage.PBResponse) obj, protoReader);
            case 522:
                return rpc.PBHelpBuildingSpeedMessageSerializer.Read((rpc.PBHelpBuildingSpeedMessage) obj, protoReader);
            case 523:
                return rpc.PBHelpBuildingSpeedMessagePBRequestSerializer.Read((rpc.PBHelpBuildingSpeedMessage.PBRequest) obj, protoReader);
            case 524:
                return rpc.PBHelpBuildingSpeedMessagePBResponseSerializer.Read((rpc.PBHelpBuildingSpeedMessage.PBResponse) obj, protoReader);
            // Keys 525 through 545 hold seven PBHero families of three keys each, in the same
            // outer, PBRequest, PBResponse order; for example PBHeroResetMessage starts at 537, so
            // its PBResponse is 537 plus 2, which is 539.
            case 525:
                return rpc.PBHeroBreakOutMessageSerializer.Read((rpc.PBHeroBreakOutMessage) obj, protoReader);
            case 526:
                return rpc.PBHeroBreakOutMessagePBRequestSerializer.Read((rpc.PBHeroBreakOutMessage.PBRequest) obj, protoReader);
            case 527:
                return rpc.PBHeroBreakOutMessagePBResponseSerializer.Read((rpc.PBHeroBreakOutMessage.PBResponse) obj, protoReader);
            case 528:
                return rpc.PBHeroCanFightMessageSerializer.Read((rpc.PBHeroCanFightMessage) obj, protoReader);
            case 529:
                return rpc.PBHeroCanFightMessagePBRequestSerializer.Read((rpc.PBHeroCanFightMessage.PBRequest) obj, protoReader);
            case 530:
                return rpc.PBHeroCanFightMessagePBResponseSerializer.Read((rpc.PBHeroCanFightMessage.PBResponse) obj, protoReader);
            case 531:
                return rpc.PBHeroEnterFormationMessageSerializer.Read((rpc.PBHeroEnterFormationMessage) obj, protoReader);
            case 532:
                return rpc.PBHeroEnterFormationMessagePBRequestSerializer.Read((rpc.PBHeroEnterFormationMessage.PBRequest) obj, protoReader);
            case 533:
                return rpc.PBHeroEnterFormationMessagePBResponseSerializer.Read((rpc.PBHeroEnterFormationMessage.PBResponse) obj, protoReader);
            case 534:
                return rpc.PBHeroEquipFormationMessageSerializer.Read((rpc.PBHeroEquipFormationMessage) obj, protoReader);
            case 535:
                return rpc.PBHeroEquipFormationMessagePBRequestSerializer.Read((rpc.PBHeroEquipFormationMessage.PBRequest) obj, protoReader);
            case 536:
                return rpc.PBHeroEquipFormationMessagePBResponseSerializer.Read((rpc.PBHeroEquipFormationMessage.PBResponse) obj, protoReader);
            case 537:
                return rpc.PBHeroResetMessageSerializer.Read((rpc.PBHeroResetMessage) obj, protoReader);
            case 538:
                return rpc.PBHeroResetMessagePBRequestSerializer.Read((rpc.PBHeroResetMessage.PBRequest) obj, protoReader);
            case 539:
                return rpc.PBHeroResetMessagePBResponseSerializer.Read((rpc.PBHeroResetMessage.PBResponse) obj, protoReader);
            case 540:
                return rpc.PBHeroSkillResetMessageSerializer.Read((rpc.PBHeroSkillResetMessage) obj, protoReader);
            case 541:
                return rpc.PBHeroSkillResetMessagePBRequestSerializer.Read((rpc.PBHeroSkillResetMessage.PBRequest) obj, protoReader);
            case 542:
                return rpc.PBHeroSkillResetMessagePBResponseSerializer.Read((rpc.PBHeroSkillResetMessage.PBResponse) obj, protoReader);
            case 543:
                return rpc.PBHeroSoldierUpgradeMessageSerializer.Read((rpc.PBHeroSoldierUpgradeMessage) obj, protoReader);
            case 544:
                return rpc.PBHeroSoldierUpgradeMessagePBRequestSerializer.Read((rpc.PBHeroSoldierUpgradeMessage.PBRequest) obj, protoReader);
            case 545:
                return rpc.PBHeroSoldierUpgradeMessagePBResponseSerializer.Read((rpc.PBHeroSoldierUpgradeMessage.PBResponse) obj, protoReader);
            // Keys 546 to 557 cover four PBInstance families in the order Fight, Prepare, Reset
            // and Sweep, three keys each; only the Sweep family continues past its PBResponse.
            case 546:
                return rpc.PBInstanceFightMessageSerializer.Read((rpc.PBInstanceFightMessage) obj, protoReader);
            case 547:
                return rpc.PBInstanceFightMessagePBRequestSerializer.Read((rpc.PBInstanceFightMessage.PBRequest) obj, protoReader);
            case 548:
                return rpc.PBInstanceFightMessagePBResponseSerializer.Read((rpc.PBInstanceFightMessage.PBResponse) obj, protoReader);
            case 549:
                return rpc.PBInstancePrepareMessageSerializer.Read((rpc.PBInstancePrepareMessage) obj, protoReader);
            case 550:
                return rpc.PBInstancePrepareMessagePBRequestSerializer.Read((rpc.PBInstancePrepareMessage.PBRequest) obj, protoReader);
            case 551:
                return rpc.PBInstancePrepareMessagePBResponseSerializer.Read((rpc.PBInstancePrepareMessage.PBResponse) obj, protoReader);
            case 552:
                return rpc.PBInstanceResetMessageSerializer.Read((rpc.PBInstanceResetMessage) obj, protoReader);
            case 553:
                return rpc.PBInstanceResetMessagePBRequestSerializer.Read((rpc.PBInstanceResetMessage.PBRequest) obj, protoReader);
            case 554:
                return rpc.PBInstanceResetMessagePBResponseSerializer.Read((rpc.PBInstanceResetMessage.PBResponse) obj, protoReader);
            case 555:
                return rpc.PBInstanceSweepMessageSerializer.Read((rpc.PBInstanceSweepMessage) obj, protoReader);
            case 556:
                return rpc.PBInstanceSweepMessagePBRequestSerializer.Read((rpc.PBInstanceSweepMessage.PBRequest) obj, protoReader);
            case 557:
                return rpc.PBInstanceSweepMessagePBResponseSerializer.Read((rpc.PBInstanceSweepMessage.PBResponse) obj, protoReader);
            // Key 558 breaks the run of three because PBInstanceSweepMessage has a fourth nested
            // type, PBSweepReward, read by its own serializer. Since it takes the key right after
            // the PBResponse at 557, the next family, PBInviteFriendMessage, starts at 559 rather
            // than 558.
            case 558:
                return rpc.PBInstanceSweepMessagePBSweepRewardSerializer.Read((rpc.PBInstanceSweepMessage.PBSweepReward) obj, protoReader);
            case 559:
                return rpc.PBInviteFriendMessageSerializer.Read((rpc.PBInviteFriendMessage) obj, protoReader);
            case 560:
                return rpc.PBInviteFriendMessagePBRequestSerializer.Read((rpc.PBInviteFriendMessage.PBRequest) obj, protoReader);
            case 561:
                return rpc.PBInviteFriendMessagePBResponseSerializer.Read((rpc.PBInviteFriendMessage.PBResponse) obj, protoReader);
            case 562:
                return rpc.PBItemBuyMessageSerializer.Read((rpc.PBItemBuyMessage) obj, protoReader);
            case 563:
                return rpc.PBItemBuyMessagePBRequestSerializer.Read((rpc.PBItemBuyMessage.PBRequest) obj, protoReader);
            case 564:
                return rpc.PBItemBuyMessagePBResponseSerializer.Read((rpc.PBItemBuyMessage.PBResponse) obj, protoReader);
            case 565:
                return rpc.PBItemSellMessageSerializer.Read((rpc.PBItemSellMessage) obj, protoReader);
            case 566:
                return rpc.PBItemSellMessagePBRequestSerializer.Read((rpc.PBItemSellMessage.PBRequest) obj, protoReader);
            case 567:
                return rpc.PBItemSellMessagePBResponseSerializer.Read((rpc.PBItemSellMessage.PBResponse) obj, protoReader);
            case 568:
                return rpc.PBItemUseMessageSerializer.Read((rpc.PBItemUseMessage) obj, protoReader);
            case 569:
                return rpc.PBItemUseMessagePBRequestSerializer.Read((rpc.PBItemUseMessage.PBRequest) obj, protoReader);
            case 570:
                return rpc.PBItemUseMessagePBResponseSerializer.Read((rpc.PBItemUseMessage.PBResponse) obj, protoReader);
            case 571:
                return rpc.PBLayoutArmyMessageSerializer.Read((rpc.PBLayoutArmyMessage) obj, protoReader);
            case 572:
                return rpc.PBLayoutArmyMessagePBRequestSerializer.Read((rpc.PBLayoutArmyMessage.PBRequest) obj, protoReader);
            case 573:
                return rpc.PBLayoutArmyMessagePBResponseSerializer.Read((rpc.PBLayoutArmyMessage.PBResponse) obj, protoReader);
            case 574:
                return rpc.PBLevelUpBagMessageSerializer.Read((rpc.PBLevelUpBagMessage) obj, protoReader);
            case 575:
                return rpc.PBLevelUpBagMessagePBRequestSerializer.Read((rpc.PBLevelUpBagMessage.PBRequest) obj, protoReader);
            case 576:
                return rpc.PBLevelUpBagMessagePBResponseSerializer.Read((rpc.PBLevelUpBagMessage.PBResponse) obj, protoReader);
            case 577:
                return rpc.PBLoginMessageSerializer.Read((rpc.PBLoginMessage) obj, protoReader);
            case 578:
                return rpc.PBLoginMessagePBRequestSerializer.Read((rpc.PBLoginMessage.PBRequest) obj, protoReader);
            case 579:
                return rpc.PBLoginMessagePBResponseSerializer.Read((rpc.PBLoginMessage.PBResponse) obj, protoReader);
            case 580:
                return rpc.PBMailOperationMessageSerializer.Read((rpc.PBMailOperationMessage) obj, protoReader);
            // Unlike its neighbours, key 581 passes obj to Deserialize4_581 without casting it on
            // this line, and whatever that method returns is passed back unchanged. This key sits
            // between the outer PBMailOperationMessage at 580 and that family's nested types.
            case 581:
                return Deserialize4_581(obj, protoReader);
            // Because 581 is taken by the helper, the PBMailOperationMessage run spans four keys,
            // 580 to 583, with its PBRequest at 582 and its PBResponse at 583 instead of 581 and
            // 582.
            case 582:
                return rpc.PBMailOperationMessagePBRequestSerializer.Read((rpc.PBMailOperationMessage.PBRequest) obj, protoReader);
            case 583:
                return rpc.PBMailOperationMessagePBResponseSerializer.Read((rpc.PBMailOperationMessage.PBResponse) obj, protoReader);
            case 584:
                return rpc.PBMainHeroActiveSkillMessageSerializer.Read((rpc.PBMainHeroActiveSkillMessage) obj, protoReader);
            case 585:
                return rpc.PBMainHeroActiveSkillMessagePBRequestSerializer.Read((rpc.PBMainHeroActiveSkillMessage.PBRequest) obj, protoReader);
            case 586:
                return rpc.PBMainHeroActiveSkillMessagePBResponseSerializer.Read((rpc.PBMainHeroActiveSkillMessage.PBResponse) obj, protoReader);
            case 587:
                return rpc.PBMainHeroOpenSkillMessageSerializer.Read((rpc.PBMainHeroOpenSkillMessage) obj, protoReader);
            case 588:
                return rpc.PBMainHeroOpenSkillMessagePBRequestSerializer.Read((rpc.PBMainHeroOpenSkillMessage.PBRequest) obj, protoReader);
            case 589:
                return rpc.PBMainHeroOpenSkillMessagePBResponseSerializer.Read((rpc.PBMainHeroOpenSkillMessage.PBResponse) obj, protoReader);
            case 590:
                return rpc.PBMarkHighLightMessageSerializer.Read((rpc.PBMarkHighLightMessage) obj, protoReader);
            // Key 591 follows the same shape as 581: obj goes uncast to Deserialize4_591 and its
            // result is returned as is, which pushes PBMarkHighLightMessage's PBRequest and
            // PBResponse to 592 and 593.
            case 591:
                return Deserialize4_591(obj, protoReader);
            case 592:
                return rpc.PBMarkHighLightMessagePBRequestSerializer.Read((rpc.PBMarkHighLightMessage.PBRequest) obj, protoReader);
            case 593:
                return rpc.PBMarkHighLightMessagePBResponseSerializer.Read((rpc.PBMarkHighLightMessage.PBResponse) obj, protoReader);
            // From 594 through 638 every family takes exactly three keys in the order outer
            // message, PBRequest, PBResponse, with no extra cases in between. So the key for any
            // type here is its family's first key plus 0, 1 or 2; for example PBMistyRankMessage
            // starts at 615, so its PBResponse is 615 plus 2, which is 617.
            case 594:
                return rpc.PBMistyFightMessageSerializer.Read((rpc.PBMistyFightMessage) obj, protoReader);
            case 595:
                return rpc.PBMistyFightMessagePBRequestSerializer.Read((rpc.PBMistyFightMessage.PBRequest) obj, protoReader);
            case 596:
                return rpc.PBMistyFightMessagePBResponseSerializer.Read((rpc.PBMistyFightMessage.PBResponse) obj, protoReader);
            case 597:
                return rpc.PBMistyGetRewardMessageSerializer.Read((rpc.PBMistyGetRewardMessage) obj, protoReader);
            case 598:
                return rpc.PBMistyGetRewardMessagePBRequestSerializer.Read((rpc.PBMistyGetRewardMessage.PBRequest) obj, protoReader);
            case 599:
                return rpc.PBMistyGetRewardMessagePBResponseSerializer.Read((rpc.PBMistyGetRewardMessage.PBResponse) obj, protoReader);
            case 600:
                return rpc.PBMistyInstanceLockMessageSerializer.Read((rpc.PBMistyInstanceLockMessage) obj, protoReader);
            case 601:
                return rpc.PBMistyInstanceLockMessagePBRequestSerializer.Read((rpc.PBMistyInstanceLockMessage.PBRequest) obj, protoReader);
            case 602:
                return rpc.PBMistyInstanceLockMessagePBResponseSerializer.Read((rpc.PBMistyInstanceLockMessage.PBResponse) obj, protoReader);
            case 603:
                return rpc.PBMistyInstancePassRewardInstanceMessageSerializer.Read((rpc.PBMistyInstancePassRewardInstanceMessage) obj, protoReader);
            case 604:
                return rpc.PBMistyInstancePassRewardInstanceMessagePBRequestSerializer.Read((rpc.PBMistyInstancePassRewardInstanceMessage.PBRequest) obj, protoReader);
            case 605:
                return rpc.PBMistyInstancePassRewardInstanceMessagePBResponseSerializer.Read((rpc.PBMistyInstancePassRewardInstanceMessage.PBResponse) obj, protoReader);
            case 606:
                return rpc.PBMistyInviteMessageSerializer.Read((rpc.PBMistyInviteMessage) obj, protoReader);
            case 607:
                return rpc.PBMistyInviteMessagePBRequestSerializer.Read((rpc.PBMistyInviteMessage.PBRequest) obj, protoReader);
            case 608:
                return rpc.PBMistyInviteMessagePBResponseSerializer.Read((rpc.PBMistyInviteMessage.PBResponse) obj, protoReader);
            case 609:
                return rpc.PBMistyInviteRefreshMessageSerializer.Read((rpc.PBMistyInviteRefreshMessage) obj, protoReader);
            case 610:
                return rpc.PBMistyInviteRefreshMessagePBRequestSerializer.Read((rpc.PBMistyInviteRefreshMessage.PBRequest) obj, protoReader);
            case 611:
                return rpc.PBMistyInviteRefreshMessagePBResponseSerializer.Read((rpc.PBMistyInviteRefreshMessage.PBResponse) obj, protoReader);
            case 612:
                return rpc.PBMistyPrepareMessageSerializer.Read((rpc.PBMistyPrepareMessage) obj, protoReader);
            case 613:
                return rpc.PBMistyPrepareMessagePBRequestSerializer.Read((rpc.PBMistyPrepareMessage.PBRequest) obj, protoReader);
            case 614:
                return rpc.PBMistyPrepareMessagePBResponseSerializer.Read((rpc.PBMistyPrepareMessage.PBResponse) obj, protoReader);
            case 615:
                return rpc.PBMistyRankMessageSerializer.Read((rpc.PBMistyRankMessage) obj, protoReader);
            case 616:
                return rpc.PBMistyRankMessagePBRequestSerializer.Read((rpc.PBMistyRankMessage.PBRequest) obj, protoReader);
            case 617:
                return rpc.PBMistyRankMessagePBResponseSerializer.Read((rpc.PBMistyRankMessage.PBResponse) obj, protoReader);
            case 618:
                return rpc.PBMistyRefreshMessageSerializer.Read((rpc.PBMistyRefreshMessage) obj, protoReader);
            case 619:
                return rpc.PBMistyRefreshMessagePBRequestSerializer.Read((rpc.PBMistyRefreshMessage.PBRequest) obj, protoReader);
            case 620:
                return rpc.PBMistyRefreshMessagePBResponseSerializer.Read((rpc.PBMistyRefreshMessage.PBResponse) obj, protoReader);
            case 621:
                return rpc.PBMistyResetMessageSerializer.Read((rpc.PBMistyResetMessage) obj, protoReader);
            case 622:
                return rpc.PBMistyResetMessagePBRequestSerializer.Read((rpc.PBMistyResetMessage.PBRequest) obj, protoReader);
            case 623:
                return rpc.PBMistyResetMessagePBResponseSerializer.Read((rpc.PBMistyResetMessage.PBResponse) obj, protoReader);
            case 624:
                return rpc.PBMonthCardRewardMessageSerializer.Read((rpc.PBMonthCardRewardMessage) obj, protoReader);
            case 625:
                return rpc.PBMonthCardRewardMessagePBRequestSerializer.Read((rpc.PBMonthCardRewardMessage.PBRequest) obj, protoReader);
            case 626:
                return rpc.PBMonthCardRewardMessagePBResponseSerializer.Read((rpc.PBMonthCardRewardMessage.PBResponse) obj, protoReader);
            case 627:
                return rpc.PBMysteryAutoRefreshMessageSerializer.Read((rpc.PBMysteryAutoRefreshMessage) obj, protoReader);
            case 628:
                return rpc.PBMysteryAutoRefreshMessagePBRequestSerializer.Read((rpc.PBMysteryAutoRefreshMessage.PBRequest) obj, protoReader);
            case 629:
                return rpc.PBMysteryAutoRefreshMessagePBResponseSerializer.Read((rpc.PBMysteryAutoRefreshMessage.PBResponse) obj, protoReader);
            case 630:
                return rpc.PBMysteryExchangeMessageSerializer.Read((rpc.PBMysteryExchangeMessage) obj, protoReader);
            case 631:
                return rpc.PBMysteryExchangeMessagePBRequestSerializer.Read((rpc.PBMysteryExchangeMessage.PBRequest) obj, protoReader);
            case 632:
                return rpc.PBMysteryExchangeMessagePBResponseSerializer.Read((rpc.PBMysteryExchangeMessage.PBResponse) obj, protoReader);
            case 633:
                return rpc.PBMysteryRefreshMessageSerializer.Read((rpc.PBMysteryRefreshMessage) obj, protoReader);
            case 634:
                return rpc.PBMysteryRefreshMessagePBRequestSerializer.Read((rpc.PBMysteryRefreshMessage.PBRequest) obj, protoReader);
            case 635:
                return rpc.PBMysteryRefreshMessagePBResponseSerializer.Read((rpc.PBMysteryRefreshMessage.PBResponse) obj, protoReader);
            case 636:
                return rpc.PBMysterySummonMessageSerializer.Read((rpc.PBMysterySummonMessage) obj, protoReader);
            case 637:
                return rpc.PBMysterySummonMessagePBRequestSerializer.Read((rpc.PBMysterySummonMessage.PBRequest) obj, protoReader);
            case 638:
                return rpc.PBMysterySummonMessagePBResponseSerializer.Read((rpc.PBMysterySummonMessage.PBResponse) obj, protoReader);
            // Key 639 is the last case and covers only the outer PBNewerGuideMessage; no case in
            // this method reads its PBRequest or PBResponse.
            case 639:
                return rpc.PBNewerGuideMessageSerializer.Read((rpc.PBNewerGuideMessage) obj, protoReader);
            }
            // Reached only when key matched no case, which covers every key below 512, every key
            // above 639, and any other value not listed. On this path protoReader is not read from
            // and obj is not touched, leaving it to the caller to act on the null.
            return null;
        }
    }
}
