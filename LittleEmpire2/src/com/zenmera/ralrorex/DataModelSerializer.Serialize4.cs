/*
 * Writes one rpc message object to a protobuf-net ProtoWriter by turning an integer key into a
 * cast plus a call to one generated static Write method. Serialize4 holds no state: it casts obj
 * to the type that key 512 through 639 stands for, and the chosen serializer alone writes through
 * protoWriter. Keys mostly come in runs of three: a message type, then its nested PBRequest, then
 * its PBResponse. A few extra nested types and enums sit between runs, so the offset of a key
 * inside a run can't be found by counting from the start.
 */
namespace com.zenmera.ralrorex
{
    
    
    public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel
    {
        
        /// <summary>
        /// Picks the target type and serializer from key, casts obj and passes it with protoWriter
        /// to that serializer's Write. Serialize4 writes nothing before or after that call. It has
        /// no try or catch, so an InvalidCastException from a cast, or any exception from the
        /// chosen Write, reaches the caller unchanged. A wrong cast throws before the serializer
        /// runs, so nothing is written for that object.
        /// </summary>
        public void Serialize4(int key, object obj, global::ProtoBuf.ProtoWriter protoWriter)
        {
            // There is no default branch. A key outside the cases below, such as 511 or 640, falls
            // out of the switch: the method returns normally, writes nothing and gives the caller
            // no sign that the key was unmapped.
            switch (key)
            {
                // Key 512 maps to a nested PBResponse, and no case here takes its enclosing
                // message or its PBRequest. The run-of-three pattern therefore starts at 513, not
                // 512.
                case 512:
                    // The cast is unchecked against key beyond the runtime cast itself. A null
                    // obj passes the cast for a class type and reaches the writer as null.
                    rpc.PBGetRandomUserMessagePBResponseSerializer.Write(((rpc.PBGetRandomUserMessage.PBResponse)(obj)), protoWriter);
                    // C# forbids falling from one case body into the next. With the break, one key
                    // reaches exactly one Write call and then leaves the switch.
                    break;
                case 513:
                    // The cast to a class type succeeds only when obj is that type or derives from
                    // it. Handing, say, a PBGetServerListMessage.PBRequest under key 513 throws
                    // InvalidCastException at the cast.
                    rpc.PBGetServerListMessageSerializer.Write(((rpc.PBGetServerListMessage)(obj)), protoWriter);
                    break;
                case 514:
                    rpc.PBGetServerListMessagePBRequestSerializer.Write(((rpc.PBGetServerListMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 515:
                    rpc.PBGetServerListMessagePBResponseSerializer.Write(((rpc.PBGetServerListMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 516:
                    // PBGetServerListMessage2 is its own type, with its own run at 516–518,
                    // separate from PBGetServerListMessage at 513–515. An object of one type given
                    // under the other type's key fails the cast and is not converted.
                    rpc.PBGetServerListMessage2Serializer.Write(((rpc.PBGetServerListMessage2)(obj)), protoWriter);
                    break;
                case 517:
                    rpc.PBGetServerListMessage2PBRequestSerializer.Write(((rpc.PBGetServerListMessage2.PBRequest)(obj)), protoWriter);
                    break;
                case 518:
                    rpc.PBGetServerListMessage2PBResponseSerializer.Write(((rpc.PBGetServerListMessage2.PBResponse)(obj)), protoWriter);
                    break;
                case 519:
                    rpc.PBGetTaskRewardMessageSerializer.Write(((rpc.PBGetTaskRewardMessage)(obj)), protoWriter);
                    break;
                case 520:
                    // Worked example: key 520 casts obj to rpc.PBGetTaskRewardMessage.PBRequest
                    // and calls PBGetTaskRewardMessagePBRequestSerializer.Write. The same object
                    // under key 521 fails the cast to PBGetTaskRewardMessage.PBResponse, unless
                    // the two types are related by inheritance.
                    rpc.PBGetTaskRewardMessagePBRequestSerializer.Write(((rpc.PBGetTaskRewardMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 521:
                    rpc.PBGetTaskRewardMessagePBResponseSerializer.Write(((rpc.PBGetTaskRewardMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 522:
                    rpc.PBHelpBuildingSpeedMessageSerializer.Write(((rpc.PBHelpBuildingSpeedMessage)(obj)), protoWriter);
                    break;
                case 523:
                    rpc.PBHelpBuildingSpeedMessagePBRequestSerializer.Write(((rpc.PBHelpBuildingSpeedMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 524:
                    rpc.PBHelpBuildingSpeedMessagePBResponseSerializer.Write(((rpc.PBHelpBuildingSpeedMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 525:
                    rpc.PBHeroBreakOutMessageSerializer.Write(((rpc.PBHeroBreakOutMessage)(obj)), protoWriter);
                    break;
                case 526:
                    rpc.PBHeroBreakOutMessagePBRequestSerializer.Write(((rpc.PBHeroBreakOutMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 527:
                    rpc.PBHeroBreakOutMessagePBResponseSerializer.Write(((rpc.PBHeroBreakOutMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 528:
                    rpc.PBHeroCanFightMessageSerializer.Write(((rpc.PBHeroCanFightMessage)(obj)), protoWriter);
                    break;
                case 529:
                    rpc.PBHeroCanFightMessagePBRequestSerializer.Write(((rpc.PBHeroCanFightMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 530:
                    rpc.PBHeroCanFightMessagePBResponseSerializer.Write(((rpc.PBHeroCanFightMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 531:
                    rpc.PBHeroEnterFormationMessageSerializer.Write(((rpc.PBHeroEnterFormationMessage)(obj)), protoWriter);
                    break;
                case 532:
                    rpc.PBHeroEnterFormationMessagePBRequestSerializer.Write(((rpc.PBHeroEnterFormationMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 533:
                    rpc.PBHeroEnterFormationMessagePBResponseSerializer.Write(((rpc.PBHeroEnterFormationMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 534:
                    rpc.PBHeroEquipFormationMessageSerializer.Write(((rpc.PBHeroEquipFormationMessage)(obj)), protoWriter);
                    break;
                case 535:
                    rpc.PBHeroEquipFormationMessagePBRequestSerializer.Write(((rpc.PBHeroEquipFormationMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 536:
                    rpc.PBHeroEquipFormationMessagePBResponseSerializer.Write(((rpc.PBHeroEquipFormationMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 537:
                    // HeroReset (537–539) and HeroSkillReset (540–542) are different message types
                    // with different serializers. A key three too low or too high names a
                    // lookalike type, and the exact cast is what keeps such a slip from silently
                    // writing the wrong layout.
                    rpc.PBHeroResetMessageSerializer.Write(((rpc.PBHeroResetMessage)(obj)), protoWriter);
                    break;
                case 538:
                    rpc.PBHeroResetMessagePBRequestSerializer.Write(((rpc.PBHeroResetMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 539:
                    rpc.PBHeroResetMessagePBResponseSerializer.Write(((rpc.PBHeroResetMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 540:
                    rpc.PBHeroSkillResetMessageSerializer.Write(((rpc.PBHeroSkillResetMessage)(obj)), protoWriter);
                    break;
                case 541:
                    rpc.PBHeroSkillResetMessagePBRequestSerializer.Write(((rpc.PBHeroSkillResetMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 542:
                    rpc.PBHeroSkillResetMessagePBResponseSerializer.Write(((rpc.PBHeroSkillResetMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 543:
                    rpc.PBHeroSoldierUpgradeMessageSerializer.Write(((rpc.PBHeroSoldierUpgradeMessage)(obj)), protoWriter);
                    break;
                case 544:
                    rpc.PBHeroSoldierUpgradeMessagePBRequestSerializer.Write(((rpc.PBHeroSoldierUpgradeMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 545:
                    rpc.PBHeroSoldierUpgradeMessagePBResponseSerializer.Write(((rpc.PBHeroSoldierUpgradeMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 546:
                    rpc.PBInstanceFightMessageSerializer.Write(((rpc.PBInstanceFightMessage)(obj)), protoWriter);
                    break;
                case 547:
                    rpc.PBInstanceFightMessagePBRequestSerializer.Write(((rpc.PBInstanceFightMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 548:
                    rpc.PBInstanceFightMessagePBResponseSerializer.Write(((rpc.PBInstanceFightMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 549:
                    rpc.PBInstancePrepareMessageSerializer.Write(((rpc.PBInstancePrepareMessage)(obj)), protoWriter);
                    break;
                case 550:
                    rpc.PBInstancePrepareMessagePBRequestSerializer.Write(((rpc.PBInstancePrepareMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 551:
                    rpc.PBInstancePrepareMessagePBResponseSerializer.Write(((rpc.PBInstancePrepareMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 552:
                    rpc.PBInstanceResetMessageSerializer.Write(((rpc.PBInstanceResetMessage)(obj)), protoWriter);
                    break;
                case 553:
                    rpc.PBInstanceResetMessagePBRequestSerializer.Write(((rpc.PBInstanceResetMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 554:
                    rpc.PBInstanceResetMessagePBResponseSerializer.Write(((rpc.PBInstanceResetMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 555:
                    // The InstanceSweep group starts a four-key run at 555–558 instead of three:
                    // message, PBRequest, PBResponse, then the extra nested PBSweepReward.
                    rpc.PBInstanceSweepMessageSerializer.Write(((rpc.PBInstanceSweepMessage)(obj)), protoWriter);
                    break;
                case 556:
                    rpc.PBInstanceSweepMessagePBRequestSerializer.Write(((rpc.PBInstanceSweepMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 557:
                    rpc.PBInstanceSweepMessagePBResponseSerializer.Write(((rpc.PBInstanceSweepMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 558:
                    // PBSweepReward gets a key of its own, which shifts every later run by one.
                    // Counting in threes from 513 (513, 516, …, 555) stops working here: 559 − 513
                    // = 46 is not a multiple of 3, yet 559 begins the InviteFriend run.
                    rpc.PBInstanceSweepMessagePBSweepRewardSerializer.Write(((rpc.PBInstanceSweepMessage.PBSweepReward)(obj)), protoWriter);
                    break;
                case 559:
                    // InviteFriend returns to the plain run of three at 559–561. The Item runs
                    // follow: Buy at 562–564, Sell at 565–567, Use at 568–570.
                    rpc.PBInviteFriendMessageSerializer.Write(((rpc.PBInviteFriendMessage)(obj)), protoWriter);
                    break;
                case 560:
                    rpc.PBInviteFriendMessagePBRequestSerializer.Write(((rpc.PBInviteFriendMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 561:
                    rpc.PBInviteFriendMessagePBResponseSerializer.Write(((rpc.PBInviteFriendMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 562:
                    rpc.PBItemBuyMessageSerializer.Write(((rpc.PBItemBuyMessage)(obj)), protoWriter);
                    break;
                case 563:
                    rpc.PBItemBuyMessagePBRequestSerializer.Write(((rpc.PBItemBuyMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 564:
                    rpc.PBItemBuyMessagePBResponseSerializer.Write(((rpc.PBItemBuyMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 565:
                    rpc.PBItemSellMessageSerializer.Write(((rpc.PBItemSellMessage)(obj)), protoWriter);
                    break;
                case 566:
                    rpc.PBItemSellMessagePBRequestSerializer.Write(((rpc.PBItemSellMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 567:
                    rpc.PBItemSellMessagePBResponseSerializer.Write(((rpc.PBItemSellMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 568:
                    rpc.PBItemUseMessageSerializer.Write(((rpc.PBItemUseMessage)(obj)), protoWriter);
                    break;
                case 569:
                    rpc.PBItemUseMessagePBRequestSerializer.Write(((rpc.PBItemUseMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 570:
                    rpc.PBItemUseMessagePBResponseSerializer.Write(((rpc.PBItemUseMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 571:
                    rpc.PBLayoutArmyMessageSerializer.Write(((rpc.PBLayoutArmyMessage)(obj)), protoWriter);
                    break;
                case 572:
                    rpc.PBLayoutArmyMessagePBRequestSerializer.Write(((rpc.PBLayoutArmyMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 573:
                    rpc.PBLayoutArmyMessagePBResponseSerializer.Write(((rpc.PBLayoutArmyMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 574:
                    rpc.PBLevelUpBagMessageSerializer.Write(((rpc.PBLevelUpBagMessage)(obj)), protoWriter);
                    break;
                case 575:
                    rpc.PBLevelUpBagMessagePBRequestSerializer.Write(((rpc.PBLevelUpBagMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 576:
                    rpc.PBLevelUpBagMessagePBResponseSerializer.Write(((rpc.PBLevelUpBagMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 577:
                    // Login keeps the plain run of three at 577–579. Each key still binds one
                    // exact type, so a PBLoginMessage.PBResponse passed under 578 throws at the
                    // cast.
                    rpc.PBLoginMessageSerializer.Write(((rpc.PBLoginMessage)(obj)), protoWriter);
                    break;
                case 578:
                    rpc.PBLoginMessagePBRequestSerializer.Write(((rpc.PBLoginMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 579:
                    rpc.PBLoginMessagePBResponseSerializer.Write(((rpc.PBLoginMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 580:
                    // MailOperation takes four keys, 580–583, because its nested Operation enum
                    // sits between the message and its PBRequest. From here on, PBRequest is at
                    // message key + 2 and PBResponse at message key + 3.
                    rpc.PBMailOperationMessageSerializer.Write(((rpc.PBMailOperationMessage)(obj)), protoWriter);
                    break;
                case 581:
                    // Unlike the class cases, obj is first unboxed as int and then converted to
                    // the enum. obj must hold a boxed int; the runtime also lets a boxed enum
                    // whose underlying type is int unbox this way. A null obj throws
                    // NullReferenceException, and a boxed long or a string throws
                    // InvalidCastException, so null never reaches this serializer. Converting an
                    // int to an enum checks no members, so a value such as 99 passes even without
                    // a matching Operation member.
                    rpc.PBMailOperationMessageOperationSerializer.Write(((rpc.PBMailOperationMessage.Operation)((int)(obj))), protoWriter);
                    break;
                case 582:
                    rpc.PBMailOperationMessagePBRequestSerializer.Write(((rpc.PBMailOperationMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 583:
                    rpc.PBMailOperationMessagePBResponseSerializer.Write(((rpc.PBMailOperationMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 584:
                    rpc.PBMainHeroActiveSkillMessageSerializer.Write(((rpc.PBMainHeroActiveSkillMessage)(obj)), protoWriter);
                    break;
                case 585:
                    rpc.PBMainHeroActiveSkillMessagePBRequestSerializer.Write(((rpc.PBMainHeroActiveSkillMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 586:
                    rpc.PBMainHeroActiveSkillMessagePBResponseSerializer.Write(((rpc.PBMainHeroActiveSkillMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 587:
                    rpc.PBMainHeroOpenSkillMessageSerializer.Write(((rpc.PBMainHeroOpenSkillMessage)(obj)), protoWriter);
                    break;
                case 588:
                    rpc.PBMainHeroOpenSkillMessagePBRequestSerializer.Write(((rpc.PBMainHeroOpenSkillMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 589:
                    rpc.PBMainHeroOpenSkillMessagePBResponseSerializer.Write(((rpc.PBMainHeroOpenSkillMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 590:
                    // MarkHighLight is another four-key run, 590–593, with its nested
                    // MarkHighLightType enum at 591 between the message and its PBRequest.
                    rpc.PBMarkHighLightMessageSerializer.Write(((rpc.PBMarkHighLightMessage)(obj)), protoWriter);
                    break;
                case 591:
                    // Same unboxing path as key 581: obj must unbox as int, null throws
                    // NullReferenceException, and any int value, named in MarkHighLightType or
                    // not, is converted and passed on.
                    rpc.PBMarkHighLightMessageMarkHighLightTypeSerializer.Write(((rpc.PBMarkHighLightMessage.MarkHighLightType)((int)(obj))), protoWriter);
                    break;
                case 592:
                    rpc.PBMarkHighLightMessagePBRequestSerializer.Write(((rpc.PBMarkHighLightMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 593:
                    rpc.PBMarkHighLightMessagePBResponseSerializer.Write(((rpc.PBMarkHighLightMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 594:
                    // The Misty groups run in plain threes from 594 to 623: Fight, GetReward,
                    // InstanceLock, InstancePassRewardInstance, Invite, InviteRefresh, Prepare,
                    // Rank, Refresh and Reset. No enum or extra nested type sits between them.
                    rpc.PBMistyFightMessageSerializer.Write(((rpc.PBMistyFightMessage)(obj)), protoWriter);
                    break;
                case 595:
                    rpc.PBMistyFightMessagePBRequestSerializer.Write(((rpc.PBMistyFightMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 596:
                    rpc.PBMistyFightMessagePBResponseSerializer.Write(((rpc.PBMistyFightMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 597:
                    rpc.PBMistyGetRewardMessageSerializer.Write(((rpc.PBMistyGetRewardMessage)(obj)), protoWriter);
                    break;
                case 598:
                    rpc.PBMistyGetRewardMessagePBRequestSerializer.Write(((rpc.PBMistyGetRewardMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 599:
                    rpc.PBMistyGetRewardMessagePBResponseSerializer.Write(((rpc.PBMistyGetRewardMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 600:
                    rpc.PBMistyInstanceLockMessageSerializer.Write(((rpc.PBMistyInstanceLockMessage)(obj)), protoWriter);
                    break;
                case 601:
                    rpc.PBMistyInstanceLockMessagePBRequestSerializer.Write(((rpc.PBMistyInstanceLockMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 602:
                    rpc.PBMistyInstanceLockMessagePBResponseSerializer.Write(((rpc.PBMistyInstanceLockMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 603:
                    // The long type name changes nothing: the run at 603–605 follows the usual
                    // message, PBRequest, PBResponse order like its neighbours.
                    rpc.PBMistyInstancePassRewardInstanceMessageSerializer.Write(((rpc.PBMistyInstancePassRewardInstanceMessage)(obj)), protoWriter);
                    break;
                case 604:
                    rpc.PBMistyInstancePassRewardInstanceMessagePBRequestSerializer.Write(((rpc.PBMistyInstancePassRewardInstanceMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 605:
                    rpc.PBMistyInstancePassRewardInstanceMessagePBResponseSerializer.Write(((rpc.PBMistyInstancePassRewardInstanceMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 606:
                    rpc.PBMistyInviteMessageSerializer.Write(((rpc.PBMistyInviteMessage)(obj)), protoWriter);
                    break;
                case 607:
                    rpc.PBMistyInviteMessagePBRequestSerializer.Write(((rpc.PBMistyInviteMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 608:
                    rpc.PBMistyInviteMessagePBResponseSerializer.Write(((rpc.PBMistyInviteMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 609:
                    // MistyInviteRefresh (609–611) and MistyRefresh (618–620) are different from
                    // MistyInvite (606–608), and each has its own serializer. An object of one
                    // type passed under another type's key fails the cast.
                    rpc.PBMistyInviteRefreshMessageSerializer.Write(((rpc.PBMistyInviteRefreshMessage)(obj)), protoWriter);
                    break;
                case 610:
                    rpc.PBMistyInviteRefreshMessagePBRequestSerializer.Write(((rpc.PBMistyInviteRefreshMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 611:
                    rpc.PBMistyInviteRefreshMessagePBResponseSerializer.Write(((rpc.PBMistyInviteRefreshMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 612:
                    rpc.PBMistyPrepareMessageSerializer.Write(((rpc.PBMistyPrepareMessage)(obj)), protoWriter);
                    break;
                case 613:
                    rpc.PBMistyPrepareMessagePBRequestSerializer.Write(((rpc.PBMistyPrepareMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 614:
                    rpc.PBMistyPrepareMessagePBResponseSerializer.Write(((rpc.PBMistyPrepareMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 615:
                    rpc.PBMistyRankMessageSerializer.Write(((rpc.PBMistyRankMessage)(obj)), protoWriter);
                    break;
                case 616:
                    rpc.PBMistyRankMessagePBRequestSerializer.Write(((rpc.PBMistyRankMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 617:
                    rpc.PBMistyRankMessagePBResponseSerializer.Write(((rpc.PBMistyRankMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 618:
                    rpc.PBMistyRefreshMessageSerializer.Write(((rpc.PBMistyRefreshMessage)(obj)), protoWriter);
                    break;
                case 619:
                    rpc.PBMistyRefreshMessagePBRequestSerializer.Write(((rpc.PBMistyRefreshMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 620:
                    rpc.PBMistyRefreshMessagePBResponseSerializer.Write(((rpc.PBMistyRefreshMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 621:
                    rpc.PBMistyResetMessageSerializer.Write(((rpc.PBMistyResetMessage)(obj)), protoWriter);
                    break;
                case 622:
                    rpc.PBMistyResetMessagePBRequestSerializer.Write(((rpc.PBMistyResetMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 623:
                    rpc.PBMistyResetMessagePBResponseSerializer.Write(((rpc.PBMistyResetMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 624:
                    // MonthCardReward is a plain run of three at 624–626, between the Misty runs
                    // and the Mystery runs.
                    rpc.PBMonthCardRewardMessageSerializer.Write(((rpc.PBMonthCardRewardMessage)(obj)), protoWriter);
                    break;
                case 625:
                    rpc.PBMonthCardRewardMessagePBRequestSerializer.Write(((rpc.PBMonthCardRewardMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 626:
                    rpc.PBMonthCardRewardMessagePBResponseSerializer.Write(((rpc.PBMonthCardRewardMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 627:
                    // The Mystery runs (AutoRefresh 627–629, Exchange 630–632, Refresh 633–635,
                    // Summon 636–638) are a separate family from the Misty runs, even though
                    // MysteryRefresh and MistyRefresh have similar names.
                    rpc.PBMysteryAutoRefreshMessageSerializer.Write(((rpc.PBMysteryAutoRefreshMessage)(obj)), protoWriter);
                    break;
                case 628:
                    rpc.PBMysteryAutoRefreshMessagePBRequestSerializer.Write(((rpc.PBMysteryAutoRefreshMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 629:
                    rpc.PBMysteryAutoRefreshMessagePBResponseSerializer.Write(((rpc.PBMysteryAutoRefreshMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 630:
                    rpc.PBMysteryExchangeMessageSerializer.Write(((rpc.PBMysteryExchangeMessage)(obj)), protoWriter);
                    break;
                case 631:
                    rpc.PBMysteryExchangeMessagePBRequestSerializer.Write(((rpc.PBMysteryExchangeMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 632:
                    rpc.PBMysteryExchangeMessagePBResponseSerializer.Write(((rpc.PBMysteryExchangeMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 633:
                    rpc.PBMysteryRefreshMessageSerializer.Write(((rpc.PBMysteryRefreshMessage)(obj)), protoWriter);
                    break;
                case 634:
                    rpc.PBMysteryRefreshMessagePBRequestSerializer.Write(((rpc.PBMysteryRefreshMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 635:
                    rpc.PBMysteryRefreshMessagePBResponseSerializer.Write(((rpc.PBMysteryRefreshMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 636:
                    rpc.PBMysterySummonMessageSerializer.Write(((rpc.PBMysterySummonMessage)(obj)), protoWriter);
                    break;
                case 637:
                    rpc.PBMysterySummonMessagePBRequestSerializer.Write(((rpc.PBMysterySummonMessage.PBRequest)(obj)), protoWriter);
                    break;
                case 638:
                    rpc.PBMysterySummonMessagePBResponseSerializer.Write(((rpc.PBMysterySummonMessage.PBResponse)(obj)), protoWriter);
                    break;
                case 639:
                    // Key 639 is the last case and maps only the NewerGuide message type. Its
                    // PBRequest and PBResponse have no key in this switch, so passing either one
                    // under 639 fails the cast, and 640 writes nothing.
                    rpc.PBNewerGuideMessageSerializer.Write(((rpc.PBNewerGuideMessage)(obj)), protoWriter);
                    break;
            }
        }
    }
}
