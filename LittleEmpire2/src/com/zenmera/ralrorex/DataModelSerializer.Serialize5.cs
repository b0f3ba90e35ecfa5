/*
 * Writes one object to a protobuf-net ProtoWriter by picking its serializer from an integer key,
 * for keys 640 through 767. Each key maps to one generated type in the rpc namespace. The method
 * casts the untyped object to that type and passes it, with the same writer, to the static Write
 * method of the matching ...Serializer class. No state is kept between calls, and the caller must
 * pass a key that matches the object's runtime type, because the cast is the only check made here.
 * Most keys come in runs of three (an outer message, its nested PBRequest, then its nested
 * PBResponse), with a few extra nested types and three enums in between.
 */
namespace com.zenmera.ralrorex
{
  public sealed partial class DataModelSerializer : ProtoBuf.Meta.TypeModel
	{
	
		/// <summary>
		/// key picks the target type and obj holds the value to write. protoWriter is handed on
		/// untouched, so the chosen Write gets it in whatever state the caller left it. Nothing is
		/// returned or reported back: a call counts as successful when the matching Write call
		/// finishes without throwing.
		/// </summary>
		public void Serialize5(int key, object obj, ProtoBuf.ProtoWriter protoWriter)
		{
			// There is no default branch. A key below 640, above 767 or otherwise unlisted leaves
			// the switch, writes nothing and returns normally with no exception, so from the
			// outside it looks the same as a completed write.
			switch (key)
			{
			// Every case has the same shape. First obj is cast to the type fixed for that key.
			// Then the static Write of the serializer named after that type is called, with
			// nesting flattened into the name (PBNewerGuideMessage.PBRequest uses
			// PBNewerGuideMessagePBRequestSerializer). Last comes an immediate return, so no other
			// case can run.
			case 640:
				{
					// For class types the cast is the only type check. If obj is an instance of an
					// unrelated class, an InvalidCastException is thrown before Write is reached,
					// so nothing is written by this call. A null reference passes the cast
					// unchanged and goes on to Write.
					rpc.PBNewerGuideMessagePBRequestSerializer.Write((rpc.PBNewerGuideMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 641:
				{
					rpc.PBNewerGuideMessagePBResponseSerializer.Write((rpc.PBNewerGuideMessage.PBResponse)obj, protoWriter);
					return;
				}
			// Key 642 is the outer PBOnSaleBuyMessage, kept apart from its nested PBRequest (643)
			// and PBResponse (644). All three have their own key and serializer, so passing a
			// PBRequest object under 642 fails the cast instead of being written as the outer
			// message.
			case 642:
				{
					rpc.PBOnSaleBuyMessageSerializer.Write((rpc.PBOnSaleBuyMessage)obj, protoWriter);
					return;
				}
			case 643:
				{
					rpc.PBOnSaleBuyMessagePBRequestSerializer.Write((rpc.PBOnSaleBuyMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 644:
				{
					rpc.PBOnSaleBuyMessagePBResponseSerializer.Write((rpc.PBOnSaleBuyMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 645:
				{
					rpc.PBPay3PartyReceiptMessageSerializer.Write((rpc.PBPay3PartyReceiptMessage)obj, protoWriter);
					return;
				}
			case 646:
				{
					rpc.PBPay3PartyReceiptMessagePBRequestSerializer.Write((rpc.PBPay3PartyReceiptMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 647:
				{
					rpc.PBPay3PartyReceiptMessagePBResponseSerializer.Write((rpc.PBPay3PartyReceiptMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 648:
				{
					rpc.PBPromoteHeroMessageSerializer.Write((rpc.PBPromoteHeroMessage)obj, protoWriter);
					return;
				}
			case 649:
				{
					rpc.PBPromoteHeroMessagePBRequestSerializer.Write((rpc.PBPromoteHeroMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 650:
				{
					rpc.PBPromoteHeroMessagePBResponseSerializer.Write((rpc.PBPromoteHeroMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 651:
				{
					rpc.PBRaidInstanceFightMessageSerializer.Write((rpc.PBRaidInstanceFightMessage)obj, protoWriter);
					return;
				}
			case 652:
				{
					rpc.PBRaidInstanceFightMessagePBRequestSerializer.Write((rpc.PBRaidInstanceFightMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 653:
				{
					rpc.PBRaidInstanceFightMessagePBResponseSerializer.Write((rpc.PBRaidInstanceFightMessage.PBResponse)obj, protoWriter);
					return;
				}
			// Key 654 is one of the three enum cases in this method, along with 708 and 711. Here
			// obj is first unboxed as int and only then converted to
			// PBRaidInstanceFightMessage.PBResultType. So obj must hold a boxed int or a boxed
			// enum whose underlying type is int. A boxed long or short throws InvalidCastException
			// even when its number would fit.
			case 654:
				{
					// The value is unboxed rather than cast as a reference, so a null obj throws
					// NullReferenceException here instead of reaching Write. The class cases
					// behave differently: there null passes straight through the cast.
					rpc.PBRaidInstanceFightMessagePBResultTypeSerializer.Write((rpc.PBRaidInstanceFightMessage.PBResultType)(int)obj, protoWriter);
					return;
				}
			case 655:
				{
					rpc.PBRaidInstancePrepareMessageSerializer.Write((rpc.PBRaidInstancePrepareMessage)obj, protoWriter);
					return;
				}
			case 656:
				{
					rpc.PBRaidInstancePrepareMessagePBRequestSerializer.Write((rpc.PBRaidInstancePrepareMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 657:
				{
					rpc.PBRaidInstancePrepareMessagePBResponseSerializer.Write((rpc.PBRaidInstancePrepareMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 658:
				{
					rpc.PBRaidTowerFightMessageSerializer.Write((rpc.PBRaidTowerFightMessage)obj, protoWriter);
					return;
				}
			case 659:
				{
					rpc.PBRaidTowerFightMessagePBRequestSerializer.Write((rpc.PBRaidTowerFightMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 660:
				{
					rpc.PBRaidTowerFightMessagePBResponseSerializer.Write((rpc.PBRaidTowerFightMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 661:
				{
					rpc.PBRaidTowerPrepareMessageSerializer.Write((rpc.PBRaidTowerPrepareMessage)obj, protoWriter);
					return;
				}
			case 662:
				{
					rpc.PBRaidTowerPrepareMessagePBRequestSerializer.Write((rpc.PBRaidTowerPrepareMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 663:
				{
					rpc.PBRaidTowerPrepareMessagePBResponseSerializer.Write((rpc.PBRaidTowerPrepareMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 664:
				{
					rpc.PBRaidTowerSweepMessageSerializer.Write((rpc.PBRaidTowerSweepMessage)obj, protoWriter);
					return;
				}
			case 665:
				{
					rpc.PBRaidTowerSweepMessagePBRequestSerializer.Write((rpc.PBRaidTowerSweepMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 666:
				{
					rpc.PBRaidTowerSweepMessagePBResponseSerializer.Write((rpc.PBRaidTowerSweepMessage.PBResponse)obj, protoWriter);
					return;
				}
			// PBRaidTowerSweepMessage has a fourth nested type, PBTowerSweepReward, keyed 667
			// right after its PBResponse at 666. So this message's run covers 664 to 667, and the
			// next message, PBRecoverAccountMessage, starts at 668 instead of 667.
			case 667:
				{
					rpc.PBRaidTowerSweepMessagePBTowerSweepRewardSerializer.Write((rpc.PBRaidTowerSweepMessage.PBTowerSweepReward)obj, protoWriter);
					return;
				}
			case 668:
				{
					rpc.PBRecoverAccountMessageSerializer.Write((rpc.PBRecoverAccountMessage)obj, protoWriter);
					return;
				}
			case 669:
				{
					rpc.PBRecoverAccountMessagePBRequestSerializer.Write((rpc.PBRecoverAccountMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 670:
				{
					rpc.PBRecoverAccountMessagePBResponseSerializer.Write((rpc.PBRecoverAccountMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 671:
				{
					rpc.PBRecruitHeroMessageSerializer.Write((rpc.PBRecruitHeroMessage)obj, protoWriter);
					return;
				}
			case 672:
				{
					rpc.PBRecruitHeroMessagePBRequestSerializer.Write((rpc.PBRecruitHeroMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 673:
				{
					rpc.PBRecruitHeroMessagePBResponseSerializer.Write((rpc.PBRecruitHeroMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 674:
				{
					rpc.PBRedEnvelopeForAllianceGetAllViewMessageSerializer.Write((rpc.PBRedEnvelopeForAllianceGetAllViewMessage)obj, protoWriter);
					return;
				}
			case 675:
				{
					rpc.PBRedEnvelopeForAllianceGetAllViewMessagePBRequestSerializer.Write((rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 676:
				{
					rpc.PBRedEnvelopeForAllianceGetAllViewMessagePBResponseSerializer.Write((rpc.PBRedEnvelopeForAllianceGetAllViewMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 677:
				{
					rpc.PBRedEnvelopeForAllianceGetLotteryViewMessageSerializer.Write((rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage)obj, protoWriter);
					return;
				}
			case 678:
				{
					rpc.PBRedEnvelopeForAllianceGetLotteryViewMessagePBRequestSerializer.Write((rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 679:
				{
					rpc.PBRedEnvelopeForAllianceGetLotteryViewMessagePBResponseSerializer.Write((rpc.PBRedEnvelopeForAllianceGetLotteryViewMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 680:
				{
					rpc.PBRedEnvelopeForAllianceLotteryOpenMessageSerializer.Write((rpc.PBRedEnvelopeForAllianceLotteryOpenMessage)obj, protoWriter);
					return;
				}
			case 681:
				{
					rpc.PBRedEnvelopeForAllianceLotteryOpenMessagePBRequestSerializer.Write((rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 682:
				{
					rpc.PBRedEnvelopeForAllianceLotteryOpenMessagePBResponseSerializer.Write((rpc.PBRedEnvelopeForAllianceLotteryOpenMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 683:
				{
					rpc.PBRedEnvelopeForAllianceOpenMessageSerializer.Write((rpc.PBRedEnvelopeForAllianceOpenMessage)obj, protoWriter);
					return;
				}
			case 684:
				{
					rpc.PBRedEnvelopeForAllianceOpenMessagePBRequestSerializer.Write((rpc.PBRedEnvelopeForAllianceOpenMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 685:
				{
					rpc.PBRedEnvelopeForAllianceOpenMessagePBResponseSerializer.Write((rpc.PBRedEnvelopeForAllianceOpenMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 686:
				{
					rpc.PBRedEnvelopeForAllianceSendMessageSerializer.Write((rpc.PBRedEnvelopeForAllianceSendMessage)obj, protoWriter);
					return;
				}
			case 687:
				{
					rpc.PBRedEnvelopeForAllianceSendMessagePBRequestSerializer.Write((rpc.PBRedEnvelopeForAllianceSendMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 688:
				{
					rpc.PBRedEnvelopeForAllianceSendMessagePBResponseSerializer.Write((rpc.PBRedEnvelopeForAllianceSendMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 689:
				{
					rpc.PBRedEnvelopeForPlayerOpenMessageSerializer.Write((rpc.PBRedEnvelopeForPlayerOpenMessage)obj, protoWriter);
					return;
				}
			case 690:
				{
					rpc.PBRedEnvelopeForPlayerOpenMessagePBRequestSerializer.Write((rpc.PBRedEnvelopeForPlayerOpenMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 691:
				{
					rpc.PBRedEnvelopeForPlayerOpenMessagePBResponseSerializer.Write((rpc.PBRedEnvelopeForPlayerOpenMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 692:
				{
					rpc.PBRedEnvelopeForPlayerSendMessageSerializer.Write((rpc.PBRedEnvelopeForPlayerSendMessage)obj, protoWriter);
					return;
				}
			case 693:
				{
					rpc.PBRedEnvelopeForPlayerSendMessagePBRequestSerializer.Write((rpc.PBRedEnvelopeForPlayerSendMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 694:
				{
					rpc.PBRedEnvelopeForPlayerSendMessagePBResponseSerializer.Write((rpc.PBRedEnvelopeForPlayerSendMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 695:
				{
					rpc.PBRefreshActivityMessageSerializer.Write((rpc.PBRefreshActivityMessage)obj, protoWriter);
					return;
				}
			case 696:
				{
					rpc.PBRefreshActivityMessagePBRequestSerializer.Write((rpc.PBRefreshActivityMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 697:
				{
					rpc.PBRefreshActivityMessagePBResponseSerializer.Write((rpc.PBRefreshActivityMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 698:
				{
					rpc.PBRegisterIOSNoteMessageSerializer.Write((rpc.PBRegisterIOSNoteMessage)obj, protoWriter);
					return;
				}
			case 699:
				{
					rpc.PBRegisterIOSNoteMessagePBRequestSerializer.Write((rpc.PBRegisterIOSNoteMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 700:
				{
					rpc.PBRegisterIOSNoteMessagePBResponseSerializer.Write((rpc.PBRegisterIOSNoteMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 701:
				{
					rpc.PBRegisterMessageSerializer.Write((rpc.PBRegisterMessage)obj, protoWriter);
					return;
				}
			case 702:
				{
					rpc.PBRegisterMessagePBRequestSerializer.Write((rpc.PBRegisterMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 703:
				{
					rpc.PBRegisterMessagePBResponseSerializer.Write((rpc.PBRegisterMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 704:
				{
					rpc.PBRejectInviteMessageSerializer.Write((rpc.PBRejectInviteMessage)obj, protoWriter);
					return;
				}
			case 705:
				{
					rpc.PBRejectInviteMessagePBRequestSerializer.Write((rpc.PBRejectInviteMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 706:
				{
					rpc.PBRejectInviteMessagePBResponseSerializer.Write((rpc.PBRejectInviteMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 707:
				{
					rpc.PBResortBagMessageSerializer.Write((rpc.PBResortBagMessage)obj, protoWriter);
					return;
				}
			// Within PBResortBagMessage, Category (708) comes before PBRequest (709) and
			// PBResponse (710), following the alphabetical order of the nested names. Like 654, it
			// is an enum and goes through the unbox-as-int path, so a null or non-int boxed obj
			// throws before Write runs.
			case 708:
				{
					rpc.PBResortBagMessageCategorySerializer.Write((rpc.PBResortBagMessage.Category)(int)obj, protoWriter);
					return;
				}
			case 709:
				{
					rpc.PBResortBagMessagePBRequestSerializer.Write((rpc.PBResortBagMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 710:
				{
					rpc.PBResortBagMessagePBResponseSerializer.Write((rpc.PBResortBagMessage.PBResponse)obj, protoWriter);
					return;
				}
			// Key 711 is the top-level enum rpc.PBResultType, separate from the nested
			// PBRaidInstanceFightMessage.PBResultType at 654 despite the shared simple name. The
			// unbox as int checks only that the boxed value is int-based, not which enum it came
			// from. So a value boxed from another int-based enum is accepted here and
			// reinterpreted by its number, and the cast will not catch a key mix-up between the
			// two.
			case 711:
				{
					rpc.PBResultTypeSerializer.Write((rpc.PBResultType)(int)obj, protoWriter);
					return;
				}
			case 712:
				{
					rpc.PBSacrificeHeroMessageSerializer.Write((rpc.PBSacrificeHeroMessage)obj, protoWriter);
					return;
				}
			case 713:
				{
					rpc.PBSacrificeHeroMessagePBRequestSerializer.Write((rpc.PBSacrificeHeroMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 714:
				{
					rpc.PBSacrificeHeroMessagePBResponseSerializer.Write((rpc.PBSacrificeHeroMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 715:
				{
					rpc.PBSelectHeroMessageSerializer.Write((rpc.PBSelectHeroMessage)obj, protoWriter);
					return;
				}
			case 716:
				{
					rpc.PBSelectHeroMessagePBRequestSerializer.Write((rpc.PBSelectHeroMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 717:
				{
					rpc.PBSelectHeroMessagePBResponseSerializer.Write((rpc.PBSelectHeroMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 718:
				{
					rpc.PBSendAllianceMailMessageSerializer.Write((rpc.PBSendAllianceMailMessage)obj, protoWriter);
					return;
				}
			case 719:
				{
					rpc.PBSendAllianceMailMessagePBRequestSerializer.Write((rpc.PBSendAllianceMailMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 720:
				{
					rpc.PBSendAllianceMailMessagePBResponseSerializer.Write((rpc.PBSendAllianceMailMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 721:
				{
					rpc.PBSendClientErrorMessageSerializer.Write((rpc.PBSendClientErrorMessage)obj, protoWriter);
					return;
				}
			case 722:
				{
					rpc.PBSendClientErrorMessagePBRequestSerializer.Write((rpc.PBSendClientErrorMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 723:
				{
					rpc.PBSendClientErrorMessagePBResponseSerializer.Write((rpc.PBSendClientErrorMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 724:
				{
					rpc.PBSendMailMessageSerializer.Write((rpc.PBSendMailMessage)obj, protoWriter);
					return;
				}
			case 725:
				{
					rpc.PBSendMailMessagePBRequestSerializer.Write((rpc.PBSendMailMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 726:
				{
					rpc.PBSendMailMessagePBResponseSerializer.Write((rpc.PBSendMailMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 727:
				{
					rpc.PBSetEvaluationLinkResultMessageSerializer.Write((rpc.PBSetEvaluationLinkResultMessage)obj, protoWriter);
					return;
				}
			case 728:
				{
					rpc.PBSetEvaluationLinkResultMessagePBRequestSerializer.Write((rpc.PBSetEvaluationLinkResultMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 729:
				{
					rpc.PBSetEvaluationLinkResultMessagePBResponseSerializer.Write((rpc.PBSetEvaluationLinkResultMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 730:
				{
					rpc.PBSetNameMessageSerializer.Write((rpc.PBSetNameMessage)obj, protoWriter);
					return;
				}
			case 731:
				{
					rpc.PBSetNameMessagePBRequestSerializer.Write((rpc.PBSetNameMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 732:
				{
					rpc.PBSetNameMessagePBResponseSerializer.Write((rpc.PBSetNameMessage.PBResponse)obj, protoWriter);
					return;
				}
			// PBSetNameUseMojoMessage (733 to 735) is a separate type from PBSetNameMessage (730
			// to 732), with its own three serializers. Using one type's key for an object of the
			// other fails the cast even though the names share a prefix.
			case 733:
				{
					rpc.PBSetNameUseMojoMessageSerializer.Write((rpc.PBSetNameUseMojoMessage)obj, protoWriter);
					return;
				}
			case 734:
				{
					rpc.PBSetNameUseMojoMessagePBRequestSerializer.Write((rpc.PBSetNameUseMojoMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 735:
				{
					rpc.PBSetNameUseMojoMessagePBResponseSerializer.Write((rpc.PBSetNameUseMojoMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 736:
				{
					rpc.PBShopExchangeMessageSerializer.Write((rpc.PBShopExchangeMessage)obj, protoWriter);
					return;
				}
			case 737:
				{
					rpc.PBShopExchangeMessagePBRequestSerializer.Write((rpc.PBShopExchangeMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 738:
				{
					rpc.PBShopExchangeMessagePBResponseSerializer.Write((rpc.PBShopExchangeMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 739:
				{
					rpc.PBShopRefreshMessageSerializer.Write((rpc.PBShopRefreshMessage)obj, protoWriter);
					return;
				}
			case 740:
				{
					rpc.PBShopRefreshMessagePBRequestSerializer.Write((rpc.PBShopRefreshMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 741:
				{
					rpc.PBShopRefreshMessagePBResponseSerializer.Write((rpc.PBShopRefreshMessage.PBResponse)obj, protoWriter);
					return;
				}
			// PBSSOCreateAllianceMessage (742 to 744) follows PBShopRefreshMessage (739 to 741).
			// Throughout this switch, keys rise by one through the type names compared without
			// regard to case: 's' sorts after 'h'. A case-sensitive ordinal comparison would have
			// put the uppercase SSO run before the Shop runs.
			case 742:
				{
					rpc.PBSSOCreateAllianceMessageSerializer.Write((rpc.PBSSOCreateAllianceMessage)obj, protoWriter);
					return;
				}
			case 743:
				{
					rpc.PBSSOCreateAllianceMessagePBRequestSerializer.Write((rpc.PBSSOCreateAllianceMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 744:
				{
					rpc.PBSSOCreateAllianceMessagePBResponseSerializer.Write((rpc.PBSSOCreateAllianceMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 745:
				{
					rpc.PBStarChestOpenMessageSerializer.Write((rpc.PBStarChestOpenMessage)obj, protoWriter);
					return;
				}
			case 746:
				{
					rpc.PBStarChestOpenMessagePBRequestSerializer.Write((rpc.PBStarChestOpenMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 747:
				{
					rpc.PBStarChestOpenMessagePBResponseSerializer.Write((rpc.PBStarChestOpenMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 748:
				{
					rpc.PBSyncMessageSerializer.Write((rpc.PBSyncMessage)obj, protoWriter);
					return;
				}
			case 749:
				{
					rpc.PBSyncMessagePBRequestSerializer.Write((rpc.PBSyncMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 750:
				{
					rpc.PBSyncMessagePBResponseSerializer.Write((rpc.PBSyncMessage.PBResponse)obj, protoWriter);
					return;
				}
			// PBSyncStaminaMessage (751 to 753) comes right after PBSyncMessage (748 to 750), and
			// PBSynthesisArtifactMessage follows at 754. This is the same case-insensitive name
			// order again: "SyncM" before "SyncS" before "Synt".
			case 751:
				{
					rpc.PBSyncStaminaMessageSerializer.Write((rpc.PBSyncStaminaMessage)obj, protoWriter);
					return;
				}
			case 752:
				{
					rpc.PBSyncStaminaMessagePBRequestSerializer.Write((rpc.PBSyncStaminaMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 753:
				{
					rpc.PBSyncStaminaMessagePBResponseSerializer.Write((rpc.PBSyncStaminaMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 754:
				{
					rpc.PBSynthesisArtifactMessageSerializer.Write((rpc.PBSynthesisArtifactMessage)obj, protoWriter);
					return;
				}
			case 755:
				{
					rpc.PBSynthesisArtifactMessagePBRequestSerializer.Write((rpc.PBSynthesisArtifactMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 756:
				{
					rpc.PBSynthesisArtifactMessagePBResponseSerializer.Write((rpc.PBSynthesisArtifactMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 757:
				{
					rpc.PBSynthesisEquipMessageSerializer.Write((rpc.PBSynthesisEquipMessage)obj, protoWriter);
					return;
				}
			case 758:
				{
					rpc.PBSynthesisEquipMessagePBRequestSerializer.Write((rpc.PBSynthesisEquipMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 759:
				{
					rpc.PBSynthesisEquipMessagePBResponseSerializer.Write((rpc.PBSynthesisEquipMessage.PBResponse)obj, protoWriter);
					return;
				}
			// The two PBTest... message types are dispatched exactly like every other class case.
			// Each has its own outer, PBRequest and PBResponse keys (760 to 762 and 763 to 765),
			// and each relies only on the cast to reject an object of the wrong type.
			case 760:
				{
					rpc.PBTestForwardLayoutMessageSerializer.Write((rpc.PBTestForwardLayoutMessage)obj, protoWriter);
					return;
				}
			case 761:
				{
					rpc.PBTestForwardLayoutMessagePBRequestSerializer.Write((rpc.PBTestForwardLayoutMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 762:
				{
					rpc.PBTestForwardLayoutMessagePBResponseSerializer.Write((rpc.PBTestForwardLayoutMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 763:
				{
					rpc.PBTestRemoveForwardBattleMessageSerializer.Write((rpc.PBTestRemoveForwardBattleMessage)obj, protoWriter);
					return;
				}
			case 764:
				{
					rpc.PBTestRemoveForwardBattleMessagePBRequestSerializer.Write((rpc.PBTestRemoveForwardBattleMessage.PBRequest)obj, protoWriter);
					return;
				}
			case 765:
				{
					rpc.PBTestRemoveForwardBattleMessagePBResponseSerializer.Write((rpc.PBTestRemoveForwardBattleMessage.PBResponse)obj, protoWriter);
					return;
				}
			case 766:
				{
					rpc.PBUnEquipHeroMessageSerializer.Write((rpc.PBUnEquipHeroMessage)obj, protoWriter);
					return;
				}
			// Key 767 is the highest key handled in this switch, and PBUnEquipHeroMessage's run
			// starts at 766 with the outer type. Any key of 768 or above falls out of the switch
			// under the no-default rule and writes nothing.
			case 767:
				{
					rpc.PBUnEquipHeroMessagePBRequestSerializer.Write((rpc.PBUnEquipHeroMessage.PBRequest)obj, protoWriter);
					// This is the last return in the switch. Unmatched keys also reach the end of
					// the method, just without a Write call, so both paths leave the method the
					// same way and the caller gets no signal telling them apart.
					return;
				}
			}
		}
	}
}
