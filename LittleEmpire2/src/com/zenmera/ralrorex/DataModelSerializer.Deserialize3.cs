/*
 * Turns an integer type key into a call to the generated protobuf-net read routine for one RPC
 * message class. The caller's existing instance is cast to that class and passed, along with the
 * shared ProtoReader, to the routine's static Read method, whose result is handed back as object.
 * Keys 384 through 511 each match one case. They are grouped in runs of an outer message followed
 * by its nested PBRequest and PBResponse types, and a few runs carry one extra nested type. Any
 * other key reaches the default branch and yields null.
 */
namespace com.zenmera.ralrorex
{
	public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Gets its result by matching key to a case and returning whatever that case's routine
		/// returns, with nothing done to the value afterwards. obj is cast before the routine runs,
		/// so an instance of the wrong class throws InvalidCastException before any bytes are
		/// consumed. protoReader is passed through untouched, so reading starts at the reader's
		/// current position and the reader is the only state that changes.
		/// </summary>
		public object Deserialize3(int key, object obj, global::ProtoBuf.ProtoReader protoReader) {
			// Every case block ends in a return, so none falls through to the next and the order
			// of the cases has no effect on the result; only the key value decides which routine
			// runs.
			switch(key) {
				// Keys 384 to 386 show the usual triple layout: key n is the outer message, n+1
				// its PBRequest and n+2 its PBResponse. For example, key 385 leads to the
				// find-opponent request routine, and key 386 to its response routine.
				case 384:
				{
					// The explicit cast is the only type check done here. A null obj passes the
					// cast for a class type, and what Read then does with null depends on the
					// routine, not on this switch.
					return global::rpc.PBFindPVPOpponentMessageSerializer.Read((global::rpc.PBFindPVPOpponentMessage
						) (obj), protoReader);
				}
				case 385:
				{
					return global::rpc.PBFindPVPOpponentMessagePBRequestSerializer.Read((global::rpc.PBFindPVPOpponentMessage.PBRequest
						) (obj), protoReader);
				}
				case 386:
				{
					return global::rpc.PBFindPVPOpponentMessagePBResponseSerializer.Read((global::rpc.PBFindPVPOpponentMessage.PBResponse
						) (obj), protoReader);
				}
				// 387 to 389 repeat the triple layout for the find-user message: 387 outer, 388
				// PBRequest, 389 PBResponse. The key alone picks the cast, so a caller that pairs
				// key 388 with a response instance gets an InvalidCastException.
				case 387:
				{
					return global::rpc.PBFindUserMessageSerializer.Read((global::rpc.PBFindUserMessage) (obj
						), protoReader);
				}
				case 388:
				{
					return global::rpc.PBFindUserMessagePBRequestSerializer.Read((global::rpc.PBFindUserMessage.PBRequest
						) (obj), protoReader);
				}
				case 389:
				{
					return global::rpc.PBFindUserMessagePBResponseSerializer.Read((global::rpc.PBFindUserMessage.PBResponse
						) (obj), protoReader);
				}
				// Each formation triple starts three keys after the one before it: enhance takes
				// 390 to 392 and synthesis takes 393 to 395. This fixed stride only holds where a
				// run has no extra nested type.
				case 390:
				{
					return global::rpc.PBFormationEnhanceMessageSerializer.Read((global::rpc.PBFormationEnhanceMessage
						) (obj), protoReader);
				}
				case 391:
				{
					return global::rpc.PBFormationEnhanceMessagePBRequestSerializer.Read((global::rpc.PBFormationEnhanceMessage.PBRequest
						) (obj), protoReader);
				}
				case 392:
				{
					return global::rpc.PBFormationEnhanceMessagePBResponseSerializer.Read((global::rpc.PBFormationEnhanceMessage.PBResponse
						) (obj), protoReader);
				}
				case 393:
				{
					return global::rpc.PBFormationSynthesisMessageSerializer.Read((global::rpc.PBFormationSynthesisMessage
						) (obj), protoReader);
				}
				case 394:
				{
					return global::rpc.PBFormationSynthesisMessagePBRequestSerializer.Read((global::rpc.PBFormationSynthesisMessage.PBRequest
						) (obj), protoReader);
				}
				case 395:
				{
					return global::rpc.PBFormationSynthesisMessagePBResponseSerializer.Read((global::rpc.PBFormationSynthesisMessage.PBResponse
						) (obj), protoReader);
				}
				// The forward-battle runs begin here at 396 and continue through 436. Most of them
				// are plain triples, and two places break the stride, at key 403 and at the hall
				// run with four keys.
				case 396:
				{
					return global::rpc.PBForwardBattleBetInfoMessageSerializer.Read((global::rpc.PBForwardBattleBetInfoMessage
						) (obj), protoReader);
				}
				case 397:
				{
					return global::rpc.PBForwardBattleBetInfoMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleBetInfoMessage.PBRequest
						) (obj), protoReader);
				}
				case 398:
				{
					return global::rpc.PBForwardBattleBetInfoMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleBetInfoMessage.PBResponse
						) (obj), protoReader);
				}
				case 399:
				{
					return global::rpc.PBForwardBattleBetMessageSerializer.Read((global::rpc.PBForwardBattleBetMessage
						) (obj), protoReader);
				}
				case 400:
				{
					return global::rpc.PBForwardBattleBetMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleBetMessage.PBRequest
						) (obj), protoReader);
				}
				case 401:
				{
					return global::rpc.PBForwardBattleBetMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleBetMessage.PBResponse
						) (obj), protoReader);
				}
				case 402:
				{
					// Key 402 reads the outer fight message, but its PBRequest and PBResponse are
					// at 404 and 405, not 403 and 404, because 403 is taken by a different
					// dispatch.
					return global::rpc.PBForwardBattleFightMessageSerializer.Read((global::rpc.PBForwardBattleFightMessage
						) (obj), protoReader);
				}
				// Key 403 is the one case in this method that does not call a Read method
				// directly. It passes obj and protoReader to _403 unchanged and without a cast, so
				// any type check for this key happens in _403, and its return value goes back to
				// the caller as is.
				case 403:
				{
					return _403(obj, protoReader);
				}
				case 404:
				{
					// With 403 between them, the fight request sits at 404 and the fight response
					// at 405. From here the triples realign, so the get-notification run starts at
					// 406.
					return global::rpc.PBForwardBattleFightMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleFightMessage.PBRequest
						) (obj), protoReader);
				}
				case 405:
				{
					return global::rpc.PBForwardBattleFightMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleFightMessage.PBResponse
						) (obj), protoReader);
				}
				// 406 to 408 and 409 to 411 are ordinary triples for the notification and all-bet
				// messages. The response case is the last of each group, so the next message's
				// outer type starts at the following key.
				case 406:
				{
					return global::rpc.PBForwardBattleGetNotificationMessageSerializer.Read((global::rpc.PBForwardBattleGetNotificationMessage
						) (obj), protoReader);
				}
				case 407:
				{
					return global::rpc.PBForwardBattleGetNotificationMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleGetNotificationMessage.PBRequest
						) (obj), protoReader);
				}
				case 408:
				{
					return global::rpc.PBForwardBattleGetNotificationMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleGetNotificationMessage.PBResponse
						) (obj), protoReader);
				}
				case 409:
				{
					return global::rpc.PBForwardBattleGetUserAllBetMessageSerializer.Read((global::rpc.PBForwardBattleGetUserAllBetMessage
						) (obj), protoReader);
				}
				case 410:
				{
					return global::rpc.PBForwardBattleGetUserAllBetMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleGetUserAllBetMessage.PBRequest
						) (obj), protoReader);
				}
				case 411:
				{
					return global::rpc.PBForwardBattleGetUserAllBetMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleGetUserAllBetMessage.PBResponse
						) (obj), protoReader);
				}
				// The hall message has four keys instead of three. 412 is the outer message, 413
				// its nested BattleHallItem, 414 the PBRequest and 415 the PBResponse. This one
				// extra key is why the join run starts at 416 and not at 415.
				case 412:
				{
					return global::rpc.PBForwardBattleHallMessageSerializer.Read((global::rpc.PBForwardBattleHallMessage
						) (obj), protoReader);
				}
				case 413:
				{
					// BattleHallItem is read through its own routine like the request and response
					// types, so a caller can use key 413 to fill a single hall entry without
					// reading the enclosing message.
					return global::rpc.PBForwardBattleHallMessageBattleHallItemSerializer.Read((global::rpc.PBForwardBattleHallMessage.BattleHallItem
						) (obj), protoReader);
				}
				case 414:
				{
					return global::rpc.PBForwardBattleHallMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleHallMessage.PBRequest
						) (obj), protoReader);
				}
				case 415:
				{
					return global::rpc.PBForwardBattleHallMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleHallMessage.PBResponse
						) (obj), protoReader);
				}
				case 416:
				{
					return global::rpc.PBForwardBattleJoinMessageSerializer.Read((global::rpc.PBForwardBattleJoinMessage
						) (obj), protoReader);
				}
				case 417:
				{
					return global::rpc.PBForwardBattleJoinMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleJoinMessage.PBRequest
						) (obj), protoReader);
				}
				case 418:
				{
					return global::rpc.PBForwardBattleJoinMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleJoinMessage.PBResponse
						) (obj), protoReader);
				}
				// The layout, rank, refresh, view-layout, VS-replay and VS-table messages run as
				// six plain triples from 419 to 436. Take view-layout: 428 outer, 429 request, 430
				// response.
				case 419:
				{
					return global::rpc.PBForwardBattleLayoutMessageSerializer.Read((global::rpc.PBForwardBattleLayoutMessage
						) (obj), protoReader);
				}
				case 420:
				{
					return global::rpc.PBForwardBattleLayoutMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleLayoutMessage.PBRequest
						) (obj), protoReader);
				}
				case 421:
				{
					return global::rpc.PBForwardBattleLayoutMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleLayoutMessage.PBResponse
						) (obj), protoReader);
				}
				case 422:
				{
					return global::rpc.PBForwardBattleRankMessageSerializer.Read((global::rpc.PBForwardBattleRankMessage
						) (obj), protoReader);
				}
				case 423:
				{
					return global::rpc.PBForwardBattleRankMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleRankMessage.PBRequest
						) (obj), protoReader);
				}
				case 424:
				{
					return global::rpc.PBForwardBattleRankMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleRankMessage.PBResponse
						) (obj), protoReader);
				}
				case 425:
				{
					return global::rpc.PBForwardBattleRefreshMessageSerializer.Read((global::rpc.PBForwardBattleRefreshMessage
						) (obj), protoReader);
				}
				case 426:
				{
					return global::rpc.PBForwardBattleRefreshMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleRefreshMessage.PBRequest
						) (obj), protoReader);
				}
				case 427:
				{
					return global::rpc.PBForwardBattleRefreshMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleRefreshMessage.PBResponse
						) (obj), protoReader);
				}
				case 428:
				{
					return global::rpc.PBForwardBattleViewLayoutMessageSerializer.Read((global::rpc.PBForwardBattleViewLayoutMessage
						) (obj), protoReader);
				}
				case 429:
				{
					return global::rpc.PBForwardBattleViewLayoutMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleViewLayoutMessage.PBRequest
						) (obj), protoReader);
				}
				case 430:
				{
					return global::rpc.PBForwardBattleViewLayoutMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleViewLayoutMessage.PBResponse
						) (obj), protoReader);
				}
				case 431:
				{
					return global::rpc.PBForwardBattleVSReplayMessageSerializer.Read((global::rpc.PBForwardBattleVSReplayMessage
						) (obj), protoReader);
				}
				case 432:
				{
					return global::rpc.PBForwardBattleVSReplayMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleVSReplayMessage.PBRequest
						) (obj), protoReader);
				}
				case 433:
				{
					return global::rpc.PBForwardBattleVSReplayMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleVSReplayMessage.PBResponse
						) (obj), protoReader);
				}
				case 434:
				{
					return global::rpc.PBForwardBattleVSTableMessageSerializer.Read((global::rpc.PBForwardBattleVSTableMessage
						) (obj), protoReader);
				}
				case 435:
				{
					return global::rpc.PBForwardBattleVSTableMessagePBRequestSerializer.Read((global::rpc.PBForwardBattleVSTableMessage.PBRequest
						) (obj), protoReader);
				}
				case 436:
				{
					return global::rpc.PBForwardBattleVSTableMessagePBResponseSerializer.Read((global::rpc.PBForwardBattleVSTableMessage.PBResponse
						) (obj), protoReader);
				}
				// The friend blacklist and gift messages follow as triples: add-black 437 to 439,
				// opt-gift 440 to 442, rem-black 443 to 445. A key is therefore tied to a single
				// class, not to a message family as a whole.
				case 437:
				{
					return global::rpc.PBFriendAddBlackMessageSerializer.Read((global::rpc.PBFriendAddBlackMessage
						) (obj), protoReader);
				}
				case 438:
				{
					return global::rpc.PBFriendAddBlackMessagePBRequestSerializer.Read((global::rpc.PBFriendAddBlackMessage.PBRequest
						) (obj), protoReader);
				}
				case 439:
				{
					return global::rpc.PBFriendAddBlackMessagePBResponseSerializer.Read((global::rpc.PBFriendAddBlackMessage.PBResponse
						) (obj), protoReader);
				}
				case 440:
				{
					return global::rpc.PBFriendOptGiftMessageSerializer.Read((global::rpc.PBFriendOptGiftMessage) (obj
						), protoReader);
				}
				case 441:
				{
					return global::rpc.PBFriendOptGiftMessagePBRequestSerializer.Read((global::rpc.PBFriendOptGiftMessage.PBRequest
						) (obj), protoReader);
				}
				case 442:
				{
					return global::rpc.PBFriendOptGiftMessagePBResponseSerializer.Read((global::rpc.PBFriendOptGiftMessage.PBResponse
						) (obj), protoReader);
				}
				case 443:
				{
					return global::rpc.PBFriendRemBlackMessageSerializer.Read((global::rpc.PBFriendRemBlackMessage)
						 (obj), protoReader);
				}
				case 444:
				{
					return global::rpc.PBFriendRemBlackMessagePBRequestSerializer.Read((global::rpc.PBFriendRemBlackMessage.PBRequest
						) (obj), protoReader);
				}
				case 445:
				{
					return global::rpc.PBFriendRemBlackMessagePBResponseSerializer.Read((global::rpc.PBFriendRemBlackMessage.PBResponse
						) (obj), protoReader);
				}
				case 446:
				{
					return global::rpc.PBGemDecomposeMessageSerializer.Read((global::rpc.PBGemDecomposeMessage) (obj
						), protoReader);
				}
				case 447:
				{
					return global::rpc.PBGemDecomposeMessagePBRequestSerializer.Read((global::rpc.PBGemDecomposeMessage.PBRequest
						) (obj), protoReader);
				}
				case 448:
				{
					return global::rpc.PBGemDecomposeMessagePBResponseSerializer.Read((global::rpc.PBGemDecomposeMessage.PBResponse
						) (obj), protoReader);
				}
				// The type names in this run start with a lower-case gem, unlike the neighbouring
				// PBGem runs. The cast and routine names must match the declared class exactly, so
				// they are kept as they stand here.
				case 449:
				{
					return global::rpc.PBgemFragmentSynthesisMessageSerializer.Read((global::rpc.PBgemFragmentSynthesisMessage
						) (obj), protoReader);
				}
				case 450:
				{
					return global::rpc.PBgemFragmentSynthesisMessagePBRequestSerializer.Read((global::rpc.PBgemFragmentSynthesisMessage.PBRequest
						) (obj), protoReader);
				}
				case 451:
				{
					return global::rpc.PBgemFragmentSynthesisMessagePBResponseSerializer.Read((global::rpc.PBgemFragmentSynthesisMessage.PBResponse
						) (obj), protoReader);
				}
				// The gem runs continue as triples through 466: inlay 452 to 454, shop exchange
				// 455 to 457, shop refresh 458 to 460, synthesis 461 to 463 and un-inlay 464 to
				// 466.
				case 452:
				{
					return global::rpc.PBGemInlayMessageSerializer.Read((global::rpc.PBGemInlayMessage) (obj), protoReader
						);
				}
				case 453:
				{
					return global::rpc.PBGemInlayMessagePBRequestSerializer.Read((global::rpc.PBGemInlayMessage.PBRequest
						) (obj), protoReader);
				}
				case 454:
				{
					return global::rpc.PBGemInlayMessagePBResponseSerializer.Read((global::rpc.PBGemInlayMessage.PBResponse
						) (obj), protoReader);
				}
				case 455:
				{
					return global::rpc.PBGemShopExchangeMessageSerializer.Read((global::rpc.PBGemShopExchangeMessage
						) (obj), protoReader);
				}
				case 456:
				{
					return global::rpc.PBGemShopExchangeMessagePBRequestSerializer.Read((global::rpc.PBGemShopExchangeMessage.PBRequest
						) (obj), protoReader);
				}
				case 457:
				{
					return global::rpc.PBGemShopExchangeMessagePBResponseSerializer.Read((global::rpc.PBGemShopExchangeMessage.PBResponse
						) (obj), protoReader);
				}
				case 458:
				{
					return global::rpc.PBGemShopRefreshMessageSerializer.Read((global::rpc.PBGemShopRefreshMessage
						) (obj), protoReader);
				}
				case 459:
				{
					return global::rpc.PBGemShopRefreshMessagePBRequestSerializer.Read((global::rpc.PBGemShopRefreshMessage.PBRequest
						) (obj), protoReader);
				}
				case 460:
				{
					return global::rpc.PBGemShopRefreshMessagePBResponseSerializer.Read((global::rpc.PBGemShopRefreshMessage.PBResponse
						) (obj), protoReader);
				}
				case 461:
				{
					return global::rpc.PBGemSynthesisMessageSerializer.Read((global::rpc.PBGemSynthesisMessage) (obj)
						, protoReader);
				}
				case 462:
				{
					return global::rpc.PBGemSynthesisMessagePBRequestSerializer.Read((global::rpc.PBGemSynthesisMessage.PBRequest
						) (obj), protoReader);
				}
				case 463:
				{
					return global::rpc.PBGemSynthesisMessagePBResponseSerializer.Read((global::rpc.PBGemSynthesisMessage.PBResponse
						) (obj), protoReader);
				}
				case 464:
				{
					return global::rpc.PBGemUnInlayMessageSerializer.Read((global::rpc.PBGemUnInlayMessage) (obj)
						, protoReader);
				}
				case 465:
				{
					return global::rpc.PBGemUnInlayMessagePBRequestSerializer.Read((global::rpc.PBGemUnInlayMessage.PBRequest
						) (obj), protoReader);
				}
				case 466:
				{
					return global::rpc.PBGemUnInlayMessagePBResponseSerializer.Read((global::rpc.PBGemUnInlayMessage.PBResponse
						) (obj), protoReader);
				}
				// From 467 the get-prefixed messages begin. Activation-code reward, activity rank,
				// activity reward, army, battle config and config each take three keys, ending at
				// 484.
				case 467:
				{
					return global::rpc.PBGetActivationCodeRewardMessageSerializer.Read((global::rpc.PBGetActivationCodeRewardMessage
						) (obj), protoReader);
				}
				case 468:
				{
					return global::rpc.PBGetActivationCodeRewardMessagePBRequestSerializer.Read((global::rpc.PBGetActivationCodeRewardMessage.PBRequest
						) (obj), protoReader);
				}
				case 469:
				{
					return global::rpc.PBGetActivationCodeRewardMessagePBResponseSerializer.Read((global::rpc.PBGetActivationCodeRewardMessage.PBResponse
						) (obj), protoReader);
				}
				case 470:
				{
					return global::rpc.PBGetActivityRankMessageSerializer.Read((global::rpc.PBGetActivityRankMessage
						) (obj), protoReader);
				}
				case 471:
				{
					return global::rpc.PBGetActivityRankMessagePBRequestSerializer.Read((global::rpc.PBGetActivityRankMessage.PBRequest
						) (obj), protoReader);
				}
				case 472:
				{
					return global::rpc.PBGetActivityRankMessagePBResponseSerializer.Read((global::rpc.PBGetActivityRankMessage.PBResponse
						) (obj), protoReader);
				}
				case 473:
				{
					return global::rpc.PBGetActivityRewardMessageSerializer.Read((global::rpc.PBGetActivityRewardMessage
						) (obj), protoReader);
				}
				case 474:
				{
					return global::rpc.PBGetActivityRewardMessagePBRequestSerializer.Read((global::rpc.PBGetActivityRewardMessage.PBRequest
						) (obj), protoReader);
				}
				case 475:
				{
					return global::rpc.PBGetActivityRewardMessagePBResponseSerializer.Read((global::rpc.PBGetActivityRewardMessage.PBResponse
						) (obj), protoReader);
				}
				case 476:
				{
					return global::rpc.PBGetArmyMessageSerializer.Read((global::rpc.PBGetArmyMessage) (obj), protoReader
						);
				}
				case 477:
				{
					return global::rpc.PBGetArmyMessagePBRequestSerializer.Read((global::rpc.PBGetArmyMessage.PBRequest
						) (obj), protoReader);
				}
				case 478:
				{
					return global::rpc.PBGetArmyMessagePBResponseSerializer.Read((global::rpc.PBGetArmyMessage.PBResponse
						) (obj), protoReader);
				}
				case 479:
				{
					return global::rpc.PBGetBattleConfMessageSerializer.Read((global::rpc.PBGetBattleConfMessage)
						 (obj), protoReader);
				}
				case 480:
				{
					return global::rpc.PBGetBattleConfMessagePBRequestSerializer.Read((global::rpc.PBGetBattleConfMessage.PBRequest
						) (obj), protoReader);
				}
				case 481:
				{
					return global::rpc.PBGetBattleConfMessagePBResponseSerializer.Read((global::rpc.PBGetBattleConfMessage.PBResponse
						) (obj), protoReader);
				}
				case 482:
				{
					return global::rpc.PBGetConfMessageSerializer.Read((global::rpc.PBGetConfMessage) (obj), protoReader
						);
				}
				case 483:
				{
					return global::rpc.PBGetConfMessagePBRequestSerializer.Read((global::rpc.PBGetConfMessage.PBRequest
						) (obj), protoReader);
				}
				case 484:
				{
					return global::rpc.PBGetConfMessagePBResponseSerializer.Read((global::rpc.PBGetConfMessage.PBResponse
						) (obj), protoReader);
				}
				// Daily-task, friend-gift and guide-task reward follow as triples from 485 to 493,
				// so key 491 is the outer guide-task message and 493 its response.
				case 485:
				{
					return global::rpc.PBGetDailyTaskRewardMessageSerializer.Read((global::rpc.PBGetDailyTaskRewardMessage
						) (obj), protoReader);
				}
				case 486:
				{
					return global::rpc.PBGetDailyTaskRewardMessagePBRequestSerializer.Read((global::rpc.PBGetDailyTaskRewardMessage.PBRequest
						) (obj), protoReader);
				}
				case 487:
				{
					return global::rpc.PBGetDailyTaskRewardMessagePBResponseSerializer.Read((global::rpc.PBGetDailyTaskRewardMessage.PBResponse
						) (obj), protoReader);
				}
				case 488:
				{
					return global::rpc.PBGetFriendGiftMessageSerializer.Read((global::rpc.PBGetFriendGiftMessage)
						 (obj), protoReader);
				}
				case 489:
				{
					return global::rpc.PBGetFriendGiftMessagePBRequestSerializer.Read((global::rpc.PBGetFriendGiftMessage.PBRequest
						) (obj), protoReader);
				}
				case 490:
				{
					return global::rpc.PBGetFriendGiftMessagePBResponseSerializer.Read((global::rpc.PBGetFriendGiftMessage.PBResponse
						) (obj), protoReader);
				}
				case 491:
				{
					return global::rpc.PBGetGuideTaskRewardMessageSerializer.Read((global::rpc.PBGetGuideTaskRewardMessage
						) (obj), protoReader);
				}
				case 492:
				{
					return global::rpc.PBGetGuideTaskRewardMessagePBRequestSerializer.Read((global::rpc.PBGetGuideTaskRewardMessage.PBRequest
						) (obj), protoReader);
				}
				case 493:
				{
					return global::rpc.PBGetGuideTaskRewardMessagePBResponseSerializer.Read((global::rpc.PBGetGuideTaskRewardMessage.PBResponse
						) (obj), protoReader);
				}
				// The hero base info message is the second run with four keys. 494 is the outer
				// message, 495 its nested PBHeroBase, 496 the PBRequest and 497 the PBResponse.
				// The hero detail triple therefore starts at 498.
				case 494:
				{
					return global::rpc.PBGetHeroBaseInfoMessageSerializer.Read((global::rpc.PBGetHeroBaseInfoMessage
						) (obj), protoReader);
				}
				case 495:
				{
					// PBHeroBase has its own routine, which lets a caller read a single hero entry
					// by key 495 on its own. It is cast to the nested type like every other
					// directly dispatched case.
					return global::rpc.PBGetHeroBaseInfoMessagePBHeroBaseSerializer.Read((global::rpc.PBGetHeroBaseInfoMessage.PBHeroBase
						) (obj), protoReader);
				}
				case 496:
				{
					return global::rpc.PBGetHeroBaseInfoMessagePBRequestSerializer.Read((global::rpc.PBGetHeroBaseInfoMessage.PBRequest
						) (obj), protoReader);
				}
				case 497:
				{
					return global::rpc.PBGetHeroBaseInfoMessagePBResponseSerializer.Read((global::rpc.PBGetHeroBaseInfoMessage.PBResponse
						) (obj), protoReader);
				}
				case 498:
				{
					return global::rpc.PBGetHeroDetialMessageSerializer.Read((global::rpc.PBGetHeroDetialMessage
						) (obj), protoReader);
				}
				case 499:
				{
					return global::rpc.PBGetHeroDetialMessagePBRequestSerializer.Read((global::rpc.PBGetHeroDetialMessage.PBRequest
						) (obj), protoReader);
				}
				case 500:
				{
					return global::rpc.PBGetHeroDetialMessagePBResponseSerializer.Read((global::rpc.PBGetHeroDetialMessage.PBResponse
						) (obj), protoReader);
				}
				// Newer-task reward, PVP top rank and raid-tower top rank are triples from 501 to
				// 509, which leaves 510 and 511 as the last keys this switch handles.
				case 501:
				{
					return global::rpc.PBGetNewerTaskRewardMessageSerializer.Read((global::rpc.PBGetNewerTaskRewardMessage
						) (obj), protoReader);
				}
				case 502:
				{
					return global::rpc.PBGetNewerTaskRewardMessagePBRequestSerializer.Read((global::rpc.PBGetNewerTaskRewardMessage.PBRequest
						) (obj), protoReader);
				}
				case 503:
				{
					return global::rpc.PBGetNewerTaskRewardMessagePBResponseSerializer.Read((global::rpc.PBGetNewerTaskRewardMessage.PBResponse
						) (obj), protoReader);
				}
				case 504:
				{
					return global::rpc.PBGetPVPTopRankMessageSerializer.Read((global::rpc.PBGetPVPTopRankMessage)
						 (obj), protoReader);
				}
				case 505:
				{
					return global::rpc.PBGetPVPTopRankMessagePBRequestSerializer.Read((global::rpc.PBGetPVPTopRankMessage.PBRequest
						) (obj), protoReader);
				}
				case 506:
				{
					return global::rpc.PBGetPVPTopRankMessagePBResponseSerializer.Read((global::rpc.PBGetPVPTopRankMessage.PBResponse
						) (obj), protoReader);
				}
				case 507:
				{
					return global::rpc.PBGetRaidTowerTopRankMessageSerializer.Read((global::rpc.PBGetRaidTowerTopRankMessage
						) (obj), protoReader);
				}
				case 508:
				{
					return global::rpc.PBGetRaidTowerTopRankMessagePBRequestSerializer.Read((global::rpc.PBGetRaidTowerTopRankMessage.PBRequest
						) (obj), protoReader);
				}
				case 509:
				{
					return global::rpc.PBGetRaidTowerTopRankMessagePBResponseSerializer.Read((global::rpc.PBGetRaidTowerTopRankMessage.PBResponse
						) (obj), protoReader);
				}
				// 510 reads the outer random-user message and 511 its PBRequest. The switch ends
				// at 511, so key 512 falls to the default branch in this method and returns null.
				case 510:
				{
					return global::rpc.PBGetRandomUserMessageSerializer.Read((global::rpc.PBGetRandomUserMessage
						) (obj), protoReader);
				}
				case 511:
				{
					return global::rpc.PBGetRandomUserMessagePBRequestSerializer.Read((global::rpc.PBGetRandomUserMessage.PBRequest
						) (obj), protoReader);
				}
				// Unmatched keys, including negative ones, zero and anything below 384 or above
				// 511, break out here without touching obj or the reader. No bytes are consumed
				// for them.
				default:
				{
					break;
				}
			}
			// This null comes only from the default branch. A caller cannot tell it apart from a
			// matched routine or _403 that itself returned null, so it has to check the key range
			// if it needs that distinction.
			return null;
		}
	}
}
