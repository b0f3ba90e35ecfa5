/*
 * Writes one protobuf message object to a ProtoBuf.ProtoWriter by mapping an integer key to the
 * generated serializer for a single concrete type in the rpc namespace. The caller supplies the
 * key, the object and the writer. The method casts the object to the type bound to that key and
 * hands both object and writer to that type's static Write method. Nothing is kept between calls,
 * so each call depends only on its three arguments. The keys run from 384 to 511 with no gaps, and
 * each key selects exactly one serializer.
 */
using ProtoBuf.Meta;
using ProtoBuf;
using ProtoBuf.Serializers;
using System.Runtime.CompilerServices;

namespace com.zenmera.ralrorex
{
	public sealed partial class DataModelSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes obj with the serializer picked by key. Each key is tied to exactly one concrete
		/// type, and obj must be an instance of that type. A mismatch throws InvalidCastException
		/// at the cast, before anything is written, so protoWriter is left untouched in that case.
		/// This method covers only keys 384 to 511. Any other key falls through to the default
		/// branch and writes nothing at all, without an error.
		/// </summary>
		public void Serialize3 (int key, object obj, ProtoBuf.ProtoWriter protoWriter)
		{
			// The switch is the only logic here. Every case casts obj and makes one Write call, so
			// a wrong key is caught only when its cast fails. If obj happens to be an instance of
			// the type bound to the wrong key, it is written with the wrong serializer and no
			// error is raised. In most families, a container message and its nested PBRequest and
			// PBResponse take three consecutive keys in that order.
			switch (key) {
				// Keys 384 to 386 show the usual pattern. 384 is the container
				// PBFindPVPOpponentMessage, 385 is its nested PBRequest and 386 is its nested
				// PBResponse. Passing a PBResponse instance with key 385 fails at the cast to
				// PBRequest before Write runs.
				case 384:
					rpc.PBFindPVPOpponentMessageSerializer.Write((global::rpc.PBFindPVPOpponentMessage) (obj), protoWriter);
					break;
				case 385:
					rpc.PBFindPVPOpponentMessagePBRequestSerializer.Write((global::rpc.PBFindPVPOpponentMessage.PBRequest) (obj), protoWriter);
					break;
				case 386:
					rpc.PBFindPVPOpponentMessagePBResponseSerializer.Write((global::rpc.PBFindPVPOpponentMessage.PBResponse) (obj), protoWriter);
					break;
				// Each family starts three keys after the previous one while the pattern holds.
				// For example, PBFindUserMessage starts at 387 = 384 + 3, and
				// PBFormationEnhanceMessage starts at 390 = 387 + 3.
				case 387:
					rpc.PBFindUserMessageSerializer.Write((global::rpc.PBFindUserMessage) (obj), protoWriter);
					break;
				case 388:
					rpc.PBFindUserMessagePBRequestSerializer.Write((global::rpc.PBFindUserMessage.PBRequest) (obj), protoWriter);
					break;
				case 389:
					rpc.PBFindUserMessagePBResponseSerializer.Write((global::rpc.PBFindUserMessage.PBResponse) (obj), protoWriter);
					break;
				case 390:
					rpc.PBFormationEnhanceMessageSerializer.Write((global::rpc.PBFormationEnhanceMessage) (obj), protoWriter);
					break;
				// As a worked trace, key 391 with a PBFormationEnhanceMessage.PBRequest instance
				// passes the cast. Only PBFormationEnhanceMessagePBRequestSerializer then writes
				// to protoWriter, and the break leaves the switch.
				case 391:
					rpc.PBFormationEnhanceMessagePBRequestSerializer.Write((global::rpc.PBFormationEnhanceMessage.PBRequest) (obj), protoWriter);
					break;
				case 392:
					rpc.PBFormationEnhanceMessagePBResponseSerializer.Write((global::rpc.PBFormationEnhanceMessage.PBResponse) (obj), protoWriter);
					break;
				case 393:
					rpc.PBFormationSynthesisMessageSerializer.Write((global::rpc.PBFormationSynthesisMessage) (obj), protoWriter);
					break;
				case 394:
					rpc.PBFormationSynthesisMessagePBRequestSerializer.Write((global::rpc.PBFormationSynthesisMessage.PBRequest) (obj), protoWriter);
					break;
				case 395:
					rpc.PBFormationSynthesisMessagePBResponseSerializer.Write((global::rpc.PBFormationSynthesisMessage.PBResponse) (obj), protoWriter);
					break;
				// Keys 396 to 401 cover two different families, PBForwardBattleBetInfoMessage and
				// PBForwardBattleBetMessage. Their names are close, so check the key offset rather
				// than the name when adding or matching cases.
				case 396:
					rpc.PBForwardBattleBetInfoMessageSerializer.Write((global::rpc.PBForwardBattleBetInfoMessage) (obj), protoWriter);
					break;
				case 397:
					rpc.PBForwardBattleBetInfoMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleBetInfoMessage.PBRequest) (obj), protoWriter);
					break;
				case 398:
					rpc.PBForwardBattleBetInfoMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleBetInfoMessage.PBResponse) (obj), protoWriter);
					break;
				case 399:
					rpc.PBForwardBattleBetMessageSerializer.Write((global::rpc.PBForwardBattleBetMessage) (obj), protoWriter);
					break;
				case 400:
					rpc.PBForwardBattleBetMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleBetMessage.PBRequest) (obj), protoWriter);
					break;
				case 401:
					rpc.PBForwardBattleBetMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleBetMessage.PBResponse) (obj), protoWriter);
					break;
				// The PBForwardBattleFightMessage family has four keys, 402 to 405, instead of
				// three. Its extra nested FightResultType takes 403 and pushes PBRequest to 404
				// and PBResponse to 405.
				case 402:
					rpc.PBForwardBattleFightMessageSerializer.Write((global::rpc.PBForwardBattleFightMessage) (obj), protoWriter);
					break;
				case 403:
					// Unlike the other cases, obj is first unboxed to int and then converted to
					// the FightResultType enum. Unboxing accepts a boxed int or a boxed enum whose
					// underlying type is int. A boxed long or short throws InvalidCastException,
					// and a null obj throws NullReferenceException at the unbox. The enum
					// conversion does not check for named members, so a boxed int 7 becomes
					// FightResultType value 7 whether or not a member has that value.
					rpc.PBForwardBattleFightMessageFightResultTypeSerializer.Write((global::rpc.PBForwardBattleFightMessage.FightResultType) ((int) obj), protoWriter);
					break;
				case 404:
					rpc.PBForwardBattleFightMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleFightMessage.PBRequest) (obj), protoWriter);
					break;
				case 405:
					rpc.PBForwardBattleFightMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleFightMessage.PBResponse) (obj), protoWriter);
					break;
				// After the four-key family, the three-key pattern resumes at 406, one past the
				// PBResponse at 405.
				case 406:
					rpc.PBForwardBattleGetNotificationMessageSerializer.Write((global::rpc.PBForwardBattleGetNotificationMessage) (obj), protoWriter);
					break;
				case 407:
					rpc.PBForwardBattleGetNotificationMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleGetNotificationMessage.PBRequest) (obj), protoWriter);
					break;
				case 408:
					rpc.PBForwardBattleGetNotificationMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleGetNotificationMessage.PBResponse) (obj), protoWriter);
					break;
				case 409:
					rpc.PBForwardBattleGetUserAllBetMessageSerializer.Write((global::rpc.PBForwardBattleGetUserAllBetMessage) (obj), protoWriter);
					break;
				case 410:
					rpc.PBForwardBattleGetUserAllBetMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleGetUserAllBetMessage.PBRequest) (obj), protoWriter);
					break;
				case 411:
					rpc.PBForwardBattleGetUserAllBetMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleGetUserAllBetMessage.PBResponse) (obj), protoWriter);
					break;
				// PBForwardBattleHallMessage is another four-key family, spanning 412 to 415. Its
				// nested BattleHallItem takes 413, so PBRequest and PBResponse sit at 414 and 415.
				case 412:
					rpc.PBForwardBattleHallMessageSerializer.Write((global::rpc.PBForwardBattleHallMessage) (obj), protoWriter);
					break;
				case 413:
					rpc.PBForwardBattleHallMessageBattleHallItemSerializer.Write((global::rpc.PBForwardBattleHallMessage.BattleHallItem) (obj), protoWriter);
					break;
				case 414:
					rpc.PBForwardBattleHallMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleHallMessage.PBRequest) (obj), protoWriter);
					break;
				case 415:
					rpc.PBForwardBattleHallMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleHallMessage.PBResponse) (obj), protoWriter);
					break;
				// From 416 to 436 the seven families follow the three-key pattern without
				// exceptions. Their starting keys are 416, 419, 422, 425, 428, 431 and 434.
				case 416:
					rpc.PBForwardBattleJoinMessageSerializer.Write((global::rpc.PBForwardBattleJoinMessage) (obj), protoWriter);
					break;
				case 417:
					rpc.PBForwardBattleJoinMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleJoinMessage.PBRequest) (obj), protoWriter);
					break;
				case 418:
					rpc.PBForwardBattleJoinMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleJoinMessage.PBResponse) (obj), protoWriter);
					break;
				case 419:
					rpc.PBForwardBattleLayoutMessageSerializer.Write((global::rpc.PBForwardBattleLayoutMessage) (obj), protoWriter);
					break;
				case 420:
					rpc.PBForwardBattleLayoutMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleLayoutMessage.PBRequest) (obj), protoWriter);
					break;
				case 421:
					rpc.PBForwardBattleLayoutMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleLayoutMessage.PBResponse) (obj), protoWriter);
					break;
				case 422:
					rpc.PBForwardBattleRankMessageSerializer.Write((global::rpc.PBForwardBattleRankMessage) (obj), protoWriter);
					break;
				case 423:
					rpc.PBForwardBattleRankMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleRankMessage.PBRequest) (obj), protoWriter);
					break;
				case 424:
					rpc.PBForwardBattleRankMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleRankMessage.PBResponse) (obj), protoWriter);
					break;
				case 425:
					rpc.PBForwardBattleRefreshMessageSerializer.Write((global::rpc.PBForwardBattleRefreshMessage) (obj), protoWriter);
					break;
				case 426:
					rpc.PBForwardBattleRefreshMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleRefreshMessage.PBRequest) (obj), protoWriter);
					break;
				case 427:
					rpc.PBForwardBattleRefreshMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleRefreshMessage.PBResponse) (obj), protoWriter);
					break;
				case 428:
					rpc.PBForwardBattleViewLayoutMessageSerializer.Write((global::rpc.PBForwardBattleViewLayoutMessage) (obj), protoWriter);
					break;
				case 429:
					rpc.PBForwardBattleViewLayoutMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleViewLayoutMessage.PBRequest) (obj), protoWriter);
					break;
				case 430:
					rpc.PBForwardBattleViewLayoutMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleViewLayoutMessage.PBResponse) (obj), protoWriter);
					break;
				// The VSReplay family comes before VSTable in key order, 431 before 434. The two
				// names differ in only one word, so a maintainer matching a type to its key should
				// read the cast type, not the serializer name alone.
				case 431:
					rpc.PBForwardBattleVSReplayMessageSerializer.Write((global::rpc.PBForwardBattleVSReplayMessage) (obj), protoWriter);
					break;
				case 432:
					rpc.PBForwardBattleVSReplayMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleVSReplayMessage.PBRequest) (obj), protoWriter);
					break;
				case 433:
					rpc.PBForwardBattleVSReplayMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleVSReplayMessage.PBResponse) (obj), protoWriter);
					break;
				case 434:
					rpc.PBForwardBattleVSTableMessageSerializer.Write((global::rpc.PBForwardBattleVSTableMessage) (obj), protoWriter);
					break;
				case 435:
					rpc.PBForwardBattleVSTableMessagePBRequestSerializer.Write((global::rpc.PBForwardBattleVSTableMessage.PBRequest) (obj), protoWriter);
					break;
				case 436:
					rpc.PBForwardBattleVSTableMessagePBResponseSerializer.Write((global::rpc.PBForwardBattleVSTableMessage.PBResponse) (obj), protoWriter);
					break;
				// The friend families at 437, 440 and 443 follow the three-key pattern.
				// PBFriendAddBlackMessage and PBFriendRemBlackMessage share a shape but use
				// separate keys and serializers.
				case 437:
					rpc.PBFriendAddBlackMessageSerializer.Write((global::rpc.PBFriendAddBlackMessage) (obj), protoWriter);
					break;
				case 438:
					rpc.PBFriendAddBlackMessagePBRequestSerializer.Write((global::rpc.PBFriendAddBlackMessage.PBRequest) (obj), protoWriter);
					break;
				case 439:
					rpc.PBFriendAddBlackMessagePBResponseSerializer.Write((global::rpc.PBFriendAddBlackMessage.PBResponse) (obj), protoWriter);
					break;
				case 440:
					rpc.PBFriendOptGiftMessageSerializer.Write((global::rpc.PBFriendOptGiftMessage) (obj), protoWriter);
					break;
				case 441:
					rpc.PBFriendOptGiftMessagePBRequestSerializer.Write((global::rpc.PBFriendOptGiftMessage.PBRequest) (obj), protoWriter);
					break;
				case 442:
					rpc.PBFriendOptGiftMessagePBResponseSerializer.Write((global::rpc.PBFriendOptGiftMessage.PBResponse) (obj), protoWriter);
					break;
				case 443:
					rpc.PBFriendRemBlackMessageSerializer.Write((global::rpc.PBFriendRemBlackMessage) (obj), protoWriter);
					break;
				case 444:
					rpc.PBFriendRemBlackMessagePBRequestSerializer.Write((global::rpc.PBFriendRemBlackMessage.PBRequest) (obj), protoWriter);
					break;
				case 445:
					rpc.PBFriendRemBlackMessagePBResponseSerializer.Write((global::rpc.PBFriendRemBlackMessage.PBResponse) (obj), protoWriter);
					break;
				// The gem families run from 446 to 466 as seven three-key groups. Keep the
				// existing key values when editing near them, because every case's meaning depends
				// on its exact number.
				case 446:
					rpc.PBGemDecomposeMessageSerializer.Write((global::rpc.PBGemDecomposeMessage) (obj), protoWriter);
					break;
				case 447:
					rpc.PBGemDecomposeMessagePBRequestSerializer.Write((global::rpc.PBGemDecomposeMessage.PBRequest) (obj), protoWriter);
					break;
				case 448:
					rpc.PBGemDecomposeMessagePBResponseSerializer.Write((global::rpc.PBGemDecomposeMessage.PBResponse) (obj), protoWriter);
					break;
				// The type and serializer names at 449 to 451 start with a lowercase letter after
				// PB, unlike their neighbours. The cast and the serializer class must use that
				// exact spelling.
				case 449:
					rpc.PBgemFragmentSynthesisMessageSerializer.Write((global::rpc.PBgemFragmentSynthesisMessage) (obj), protoWriter);
					break;
				case 450:
					rpc.PBgemFragmentSynthesisMessagePBRequestSerializer.Write((global::rpc.PBgemFragmentSynthesisMessage.PBRequest) (obj), protoWriter);
					break;
				case 451:
					rpc.PBgemFragmentSynthesisMessagePBResponseSerializer.Write((global::rpc.PBgemFragmentSynthesisMessage.PBResponse) (obj), protoWriter);
					break;
				case 452:
					rpc.PBGemInlayMessageSerializer.Write((global::rpc.PBGemInlayMessage) (obj), protoWriter);
					break;
				case 453:
					rpc.PBGemInlayMessagePBRequestSerializer.Write((global::rpc.PBGemInlayMessage.PBRequest) (obj), protoWriter);
					break;
				case 454:
					rpc.PBGemInlayMessagePBResponseSerializer.Write((global::rpc.PBGemInlayMessage.PBResponse) (obj), protoWriter);
					break;
				case 455:
					rpc.PBGemShopExchangeMessageSerializer.Write((global::rpc.PBGemShopExchangeMessage) (obj), protoWriter);
					break;
				case 456:
					rpc.PBGemShopExchangeMessagePBRequestSerializer.Write((global::rpc.PBGemShopExchangeMessage.PBRequest) (obj), protoWriter);
					break;
				case 457:
					rpc.PBGemShopExchangeMessagePBResponseSerializer.Write((global::rpc.PBGemShopExchangeMessage.PBResponse) (obj), protoWriter);
					break;
				case 458:
					rpc.PBGemShopRefreshMessageSerializer.Write((global::rpc.PBGemShopRefreshMessage) (obj), protoWriter);
					break;
				case 459:
					rpc.PBGemShopRefreshMessagePBRequestSerializer.Write((global::rpc.PBGemShopRefreshMessage.PBRequest) (obj), protoWriter);
					break;
				case 460:
					rpc.PBGemShopRefreshMessagePBResponseSerializer.Write((global::rpc.PBGemShopRefreshMessage.PBResponse) (obj), protoWriter);
					break;
				case 461:
					rpc.PBGemSynthesisMessageSerializer.Write((global::rpc.PBGemSynthesisMessage) (obj), protoWriter);
					break;
				case 462:
					rpc.PBGemSynthesisMessagePBRequestSerializer.Write((global::rpc.PBGemSynthesisMessage.PBRequest) (obj), protoWriter);
					break;
				case 463:
					rpc.PBGemSynthesisMessagePBResponseSerializer.Write((global::rpc.PBGemSynthesisMessage.PBResponse) (obj), protoWriter);
					break;
				case 464:
					rpc.PBGemUnInlayMessageSerializer.Write((global::rpc.PBGemUnInlayMessage) (obj), protoWriter);
					break;
				case 465:
					rpc.PBGemUnInlayMessagePBRequestSerializer.Write((global::rpc.PBGemUnInlayMessage.PBRequest) (obj), protoWriter);
					break;
				case 466:
					rpc.PBGemUnInlayMessagePBResponseSerializer.Write((global::rpc.PBGemUnInlayMessage.PBResponse) (obj), protoWriter);
					break;
				// Keys 467 to 493 hold nine three-key families of request and reward messages. In
				// each family the first key is divisible by three, for example 468 and 471 follow
				// from 467 and 470, so the offset within a family can be found as key minus the
				// family's first key.
				case 467:
					rpc.PBGetActivationCodeRewardMessageSerializer.Write((global::rpc.PBGetActivationCodeRewardMessage) (obj), protoWriter);
					break;
				case 468:
					rpc.PBGetActivationCodeRewardMessagePBRequestSerializer.Write((global::rpc.PBGetActivationCodeRewardMessage.PBRequest) (obj), protoWriter);
					break;
				case 469:
					rpc.PBGetActivationCodeRewardMessagePBResponseSerializer.Write((global::rpc.PBGetActivationCodeRewardMessage.PBResponse) (obj), protoWriter);
					break;
				case 470:
					rpc.PBGetActivityRankMessageSerializer.Write((global::rpc.PBGetActivityRankMessage) (obj), protoWriter);
					break;
				case 471:
					rpc.PBGetActivityRankMessagePBRequestSerializer.Write((global::rpc.PBGetActivityRankMessage.PBRequest) (obj), protoWriter);
					break;
				case 472:
					rpc.PBGetActivityRankMessagePBResponseSerializer.Write((global::rpc.PBGetActivityRankMessage.PBResponse) (obj), protoWriter);
					break;
				case 473:
					rpc.PBGetActivityRewardMessageSerializer.Write((global::rpc.PBGetActivityRewardMessage) (obj), protoWriter);
					break;
				case 474:
					rpc.PBGetActivityRewardMessagePBRequestSerializer.Write((global::rpc.PBGetActivityRewardMessage.PBRequest) (obj), protoWriter);
					break;
				case 475:
					rpc.PBGetActivityRewardMessagePBResponseSerializer.Write((global::rpc.PBGetActivityRewardMessage.PBResponse) (obj), protoWriter);
					break;
				case 476:
					rpc.PBGetArmyMessageSerializer.Write((global::rpc.PBGetArmyMessage) (obj), protoWriter);
					break;
				case 477:
					rpc.PBGetArmyMessagePBRequestSerializer.Write((global::rpc.PBGetArmyMessage.PBRequest) (obj), protoWriter);
					break;
				case 478:
					rpc.PBGetArmyMessagePBResponseSerializer.Write((global::rpc.PBGetArmyMessage.PBResponse) (obj), protoWriter);
					break;
				case 479:
					rpc.PBGetBattleConfMessageSerializer.Write((global::rpc.PBGetBattleConfMessage) (obj), protoWriter);
					break;
				case 480:
					rpc.PBGetBattleConfMessagePBRequestSerializer.Write((global::rpc.PBGetBattleConfMessage.PBRequest) (obj), protoWriter);
					break;
				case 481:
					rpc.PBGetBattleConfMessagePBResponseSerializer.Write((global::rpc.PBGetBattleConfMessage.PBResponse) (obj), protoWriter);
					break;
				case 482:
					rpc.PBGetConfMessageSerializer.Write((global::rpc.PBGetConfMessage) (obj), protoWriter);
					break;
				case 483:
					rpc.PBGetConfMessagePBRequestSerializer.Write((global::rpc.PBGetConfMessage.PBRequest) (obj), protoWriter);
					break;
				case 484:
					rpc.PBGetConfMessagePBResponseSerializer.Write((global::rpc.PBGetConfMessage.PBResponse) (obj), protoWriter);
					break;
				case 485:
					rpc.PBGetDailyTaskRewardMessageSerializer.Write((global::rpc.PBGetDailyTaskRewardMessage) (obj), protoWriter);
					break;
				case 486:
					rpc.PBGetDailyTaskRewardMessagePBRequestSerializer.Write((global::rpc.PBGetDailyTaskRewardMessage.PBRequest) (obj), protoWriter);
					break;
				case 487:
					rpc.PBGetDailyTaskRewardMessagePBResponseSerializer.Write((global::rpc.PBGetDailyTaskRewardMessage.PBResponse) (obj), protoWriter);
					break;
				case 488:
					rpc.PBGetFriendGiftMessageSerializer.Write((global::rpc.PBGetFriendGiftMessage) (obj), protoWriter);
					break;
				case 489:
					rpc.PBGetFriendGiftMessagePBRequestSerializer.Write((global::rpc.PBGetFriendGiftMessage.PBRequest) (obj), protoWriter);
					break;
				case 490:
					rpc.PBGetFriendGiftMessagePBResponseSerializer.Write((global::rpc.PBGetFriendGiftMessage.PBResponse) (obj), protoWriter);
					break;
				case 491:
					rpc.PBGetGuideTaskRewardMessageSerializer.Write((global::rpc.PBGetGuideTaskRewardMessage) (obj), protoWriter);
					break;
				case 492:
					rpc.PBGetGuideTaskRewardMessagePBRequestSerializer.Write((global::rpc.PBGetGuideTaskRewardMessage.PBRequest) (obj), protoWriter);
					break;
				case 493:
					rpc.PBGetGuideTaskRewardMessagePBResponseSerializer.Write((global::rpc.PBGetGuideTaskRewardMessage.PBResponse) (obj), protoWriter);
					break;
				// PBGetHeroBaseInfoMessage is the third four-key family, spanning 494 to 497. Its
				// nested PBHeroBase takes 495, so PBRequest is at 496 and PBResponse at 497 rather
				// than 495 and 496.
				case 494:
					rpc.PBGetHeroBaseInfoMessageSerializer.Write((global::rpc.PBGetHeroBaseInfoMessage) (obj), protoWriter);
					break;
				case 495:
					rpc.PBGetHeroBaseInfoMessagePBHeroBaseSerializer.Write((global::rpc.PBGetHeroBaseInfoMessage.PBHeroBase) (obj), protoWriter);
					break;
				case 496:
					rpc.PBGetHeroBaseInfoMessagePBRequestSerializer.Write((global::rpc.PBGetHeroBaseInfoMessage.PBRequest) (obj), protoWriter);
					break;
				case 497:
					rpc.PBGetHeroBaseInfoMessagePBResponseSerializer.Write((global::rpc.PBGetHeroBaseInfoMessage.PBResponse) (obj), protoWriter);
					break;
				// The three-key pattern resumes at 498 and continues through the rank families
				// that start at 504 and 507.
				case 498:
					rpc.PBGetHeroDetialMessageSerializer.Write((global::rpc.PBGetHeroDetialMessage) (obj), protoWriter);
					break;
				case 499:
					rpc.PBGetHeroDetialMessagePBRequestSerializer.Write((global::rpc.PBGetHeroDetialMessage.PBRequest) (obj), protoWriter);
					break;
				case 500:
					rpc.PBGetHeroDetialMessagePBResponseSerializer.Write((global::rpc.PBGetHeroDetialMessage.PBResponse) (obj), protoWriter);
					break;
				case 501:
					rpc.PBGetNewerTaskRewardMessageSerializer.Write((global::rpc.PBGetNewerTaskRewardMessage) (obj), protoWriter);
					break;
				case 502:
					rpc.PBGetNewerTaskRewardMessagePBRequestSerializer.Write((global::rpc.PBGetNewerTaskRewardMessage.PBRequest) (obj), protoWriter);
					break;
				case 503:
					rpc.PBGetNewerTaskRewardMessagePBResponseSerializer.Write((global::rpc.PBGetNewerTaskRewardMessage.PBResponse) (obj), protoWriter);
					break;
				case 504:
					rpc.PBGetPVPTopRankMessageSerializer.Write((global::rpc.PBGetPVPTopRankMessage) (obj), protoWriter);
					break;
				case 505:
					rpc.PBGetPVPTopRankMessagePBRequestSerializer.Write((global::rpc.PBGetPVPTopRankMessage.PBRequest) (obj), protoWriter);
					break;
				case 506:
					rpc.PBGetPVPTopRankMessagePBResponseSerializer.Write((global::rpc.PBGetPVPTopRankMessage.PBResponse) (obj), protoWriter);
					break;
				case 507:
					rpc.PBGetRaidTowerTopRankMessageSerializer.Write((global::rpc.PBGetRaidTowerTopRankMessage) (obj), protoWriter);
					break;
				case 508:
					rpc.PBGetRaidTowerTopRankMessagePBRequestSerializer.Write((global::rpc.PBGetRaidTowerTopRankMessage.PBRequest) (obj), protoWriter);
					break;
				case 509:
					rpc.PBGetRaidTowerTopRankMessagePBResponseSerializer.Write((global::rpc.PBGetRaidTowerTopRankMessage.PBResponse) (obj), protoWriter);
					break;
				// Here and at 511 the case ends with return instead of break. No code follows the
				// switch, so both exits leave the method the same way, and nothing else runs after
				// the Write call.
				case 510:
					rpc.PBGetRandomUserMessageSerializer.Write((global::rpc.PBGetRandomUserMessage) (obj), protoWriter);
					return;
				// Key 511 is the last key this switch handles. The PBGetRandomUserMessage family
				// therefore has only its container at 510 and its PBRequest at 511 here, and key
				// 512 reaches the default branch.
				case 511:
					rpc.PBGetRandomUserMessagePBRequestSerializer.Write((global::rpc.PBGetRandomUserMessage.PBRequest) (obj), protoWriter);
					return;
				// Keys below 384 or above 511 land here and return with nothing written and no
				// exception. This includes negative keys and zero. A caller that needs to detect
				// an unhandled key must check the range itself, because nothing in the method
				// signals one.
				default:
					return;
				}
		}
	}
}
