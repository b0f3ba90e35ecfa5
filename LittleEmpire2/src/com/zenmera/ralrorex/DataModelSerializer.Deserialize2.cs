/*
 * Turns a numeric type key into a call to that type's protobuf-net reader, for one block of
 * message types, and returns the object the reader produces. DataModelSerializer is declared as a
 * partial protobuf-net TypeModel, and this part holds only Deserialize2. Deserialize2 takes the
 * key, an optional existing object and a ProtoReader already positioned on the message body. For
 * most keys it casts the object to the key's type and passes it with the reader to that type's
 * static Read. Three keys instead go through private helpers on this class, and this part holds no
 * fields of its own.
 */
using ProtoBuf.Meta;
using ProtoBuf;
namespace com.zenmera.ralrorex
{
    public sealed partial class DataModelSerializer : ProtoBuf.Meta.TypeModel
	{
	    /// <summary>
	    /// Reads one message of the type whose numeric key is key, from protoReader, into obj.
	    /// This method covers only keys 256 to 383; any other key returns null. obj must be null or
	    /// an instance of the type for that key, or the cast in its case throws
	    /// InvalidCastException before any bytes are read. The caller takes the returned object as
	    /// the result, so it should not assume it is the same reference it passed in.
	    /// </summary>
	    public object Deserialize2(int key, object obj, ProtoReader protoReader)
	    {
	        // Each case does at most one call and returns its result at once, so no case falls
	        // through to another and the reader is touched only by the one Read or helper that the
	        // key selects. Keys in this block follow the sorted order of the type names, from
	        // ChangePassword to EvolveHero, so the neighbours of an unknown key narrow down which
	        // type it maps to. For example, key 300 sits between the CrusadeChangeStatus outer
	        // message at 299 and its response at 301, and so it is the request.
	        switch (key)
	        {
		// The block opens on the request half of ChangePassword. Its response follows at 257, and
		// no outer ChangePassword message is handled within this range.
		case 256:
			return rpc.PBChangePasswordMessagePBRequestSerializer.Read((rpc.PBChangePasswordMessage.PBRequest)obj, protoReader);
		case 257:
			return rpc.PBChangePasswordMessagePBResponseSerializer.Read((rpc.PBChangePasswordMessage.PBResponse)obj, protoReader);
		// From here most messages take three consecutive keys in a fixed order: the outer message
		// type, then its nested PBRequest, then its nested PBResponse. For example, ChangeSign
		// uses 258, 259 and 260, and each has its own serializer class named after the full nested
		// path.
		case 258:
			return rpc.PBChangeSignMessageSerializer.Read((rpc.PBChangeSignMessage)obj, protoReader);
		case 259:
			return rpc.PBChangeSignMessagePBRequestSerializer.Read((rpc.PBChangeSignMessage.PBRequest)obj, protoReader);
		case 260:
			return rpc.PBChangeSignMessagePBResponseSerializer.Read((rpc.PBChangeSignMessage.PBResponse)obj, protoReader);
		case 261:
			return rpc.PBChargeGetRewardMessageSerializer.Read((rpc.PBChargeGetRewardMessage)obj, protoReader);
		case 262:
			return rpc.PBChargeGetRewardMessagePBRequestSerializer.Read((rpc.PBChargeGetRewardMessage.PBRequest)obj, protoReader);
		case 263:
			return rpc.PBChargeGetRewardMessagePBResponseSerializer.Read((rpc.PBChargeGetRewardMessage.PBResponse)obj, protoReader);
		case 264:
			return rpc.PBChargeGetSelfInviteCodeMessageSerializer.Read((rpc.PBChargeGetSelfInviteCodeMessage)obj, protoReader);
		case 265:
			return rpc.PBChargeGetSelfInviteCodeMessagePBRequestSerializer.Read((rpc.PBChargeGetSelfInviteCodeMessage.PBRequest)obj, protoReader);
		case 266:
			return rpc.PBChargeGetSelfInviteCodeMessagePBResponseSerializer.Read((rpc.PBChargeGetSelfInviteCodeMessage.PBResponse)obj, protoReader);
		case 267:
			return rpc.PBChargeSetInviteCodeMessageSerializer.Read((rpc.PBChargeSetInviteCodeMessage)obj, protoReader);
		case 268:
			return rpc.PBChargeSetInviteCodeMessagePBRequestSerializer.Read((rpc.PBChargeSetInviteCodeMessage.PBRequest)obj, protoReader);
		case 269:
			return rpc.PBChargeSetInviteCodeMessagePBResponseSerializer.Read((rpc.PBChargeSetInviteCodeMessage.PBResponse)obj, protoReader);
		// ChatBuyColdDown follows the same three-key layout at 270 to 272. Sending a request
		// object under 270 makes the cast to the outer message type fail, because the outer type
		// and its nested request are separate types.
		case 270:
			return rpc.PBChatBuyColdDownMessageSerializer.Read((rpc.PBChatBuyColdDownMessage)obj, protoReader);
		case 271:
			return rpc.PBChatBuyColdDownMessagePBRequestSerializer.Read((rpc.PBChatBuyColdDownMessage.PBRequest)obj, protoReader);
		case 272:
			return rpc.PBChatBuyColdDownMessagePBResponseSerializer.Read((rpc.PBChatBuyColdDownMessage.PBResponse)obj, protoReader);
		case 273:
			return rpc.PBCheckVersionMessageSerializer.Read((rpc.PBCheckVersionMessage)obj, protoReader);
		case 274:
			return rpc.PBCheckVersionMessagePBRequestSerializer.Read((rpc.PBCheckVersionMessage.PBRequest)obj, protoReader);
		case 275:
			return rpc.PBCheckVersionMessagePBResponseSerializer.Read((rpc.PBCheckVersionMessage.PBResponse)obj, protoReader);
		case 276:
			return rpc.PBClickRefreshIconMessageSerializer.Read((rpc.PBClickRefreshIconMessage)obj, protoReader);
		case 277:
			return rpc.PBClickRefreshIconMessagePBRequestSerializer.Read((rpc.PBClickRefreshIconMessage.PBRequest)obj, protoReader);
		case 278:
			return rpc.PBClickRefreshIconMessagePBResponseSerializer.Read((rpc.PBClickRefreshIconMessage.PBResponse)obj, protoReader);
		case 279:
			return rpc.PBCollectTaxesMessageSerializer.Read((rpc.PBCollectTaxesMessage)obj, protoReader);
		case 280:
			return rpc.PBCollectTaxesMessagePBRequestSerializer.Read((rpc.PBCollectTaxesMessage.PBRequest)obj, protoReader);
		case 281:
			return rpc.PBCollectTaxesMessagePBResponseSerializer.Read((rpc.PBCollectTaxesMessage.PBResponse)obj, protoReader);
		// CommonRequest and CommonResponse are top-level types with one key each, not the halves
		// of a nested triple. That is why the three-key rhythm shifts by one here and picks up
		// again with CompleteTutorial at 284.
		case 282:
			return rpc.PBCommonRequestSerializer.Read((rpc.PBCommonRequest)obj, protoReader);
		case 283:
			return rpc.PBCommonResponseSerializer.Read((rpc.PBCommonResponse)obj, protoReader);
		case 284:
			return rpc.PBCompleteTutorialMessageSerializer.Read((rpc.PBCompleteTutorialMessage)obj, protoReader);
		case 285:
			return rpc.PBCompleteTutorialMessagePBRequestSerializer.Read((rpc.PBCompleteTutorialMessage.PBRequest)obj, protoReader);
		case 286:
			return rpc.PBCompleteTutorialMessagePBResponseSerializer.Read((rpc.PBCompleteTutorialMessage.PBResponse)obj, protoReader);
		case 287:
			return rpc.PBConvertSoulToHeroMessageSerializer.Read((rpc.PBConvertSoulToHeroMessage)obj, protoReader);
		case 288:
			return rpc.PBConvertSoulToHeroMessagePBRequestSerializer.Read((rpc.PBConvertSoulToHeroMessage.PBRequest)obj, protoReader);
		case 289:
			return rpc.PBConvertSoulToHeroMessagePBResponseSerializer.Read((rpc.PBConvertSoulToHeroMessage.PBResponse)obj, protoReader);
		case 290:
			return rpc.PBCreateAccountMessageSerializer.Read((rpc.PBCreateAccountMessage)obj, protoReader);
		case 291:
			return rpc.PBCreateAccountMessagePBRequestSerializer.Read((rpc.PBCreateAccountMessage.PBRequest)obj, protoReader);
		case 292:
			return rpc.PBCreateAccountMessagePBResponseSerializer.Read((rpc.PBCreateAccountMessage.PBResponse)obj, protoReader);
		case 293:
			return rpc.PBCreatePaymentOrderMessageSerializer.Read((rpc.PBCreatePaymentOrderMessage)obj, protoReader);
		case 294:
			return rpc.PBCreatePaymentOrderMessagePBRequestSerializer.Read((rpc.PBCreatePaymentOrderMessage.PBRequest)obj, protoReader);
		case 295:
			return rpc.PBCreatePaymentOrderMessagePBResponseSerializer.Read((rpc.PBCreatePaymentOrderMessage.PBResponse)obj, protoReader);
		case 296:
			return rpc.PBCreateUserMessageSerializer.Read((rpc.PBCreateUserMessage)obj, protoReader);
		case 297:
			return rpc.PBCreateUserMessagePBRequestSerializer.Read((rpc.PBCreateUserMessage.PBRequest)obj, protoReader);
		case 298:
			return rpc.PBCreateUserMessagePBResponseSerializer.Read((rpc.PBCreateUserMessage.PBResponse)obj, protoReader);
		// The Crusade group runs from 299 to 327. Besides the usual triples, it holds a
		// helper-routed key at 308 and an extra nested type at 313, so key arithmetic based on
		// three per message is off by one after each of them.
		case 299:
			return rpc.PBCrusadeChangeStatusMessageSerializer.Read((rpc.PBCrusadeChangeStatusMessage)obj, protoReader);
		case 300:
			return rpc.PBCrusadeChangeStatusMessagePBRequestSerializer.Read((rpc.PBCrusadeChangeStatusMessage.PBRequest)obj, protoReader);
		case 301:
			return rpc.PBCrusadeChangeStatusMessagePBResponseSerializer.Read((rpc.PBCrusadeChangeStatusMessage.PBResponse)obj, protoReader);
		case 302:
			return rpc.PBCrusadeChooseOpponentMessageSerializer.Read((rpc.PBCrusadeChooseOpponentMessage)obj, protoReader);
		case 303:
			return rpc.PBCrusadeChooseOpponentMessagePBRequestSerializer.Read((rpc.PBCrusadeChooseOpponentMessage.PBRequest)obj, protoReader);
		case 304:
			return rpc.PBCrusadeChooseOpponentMessagePBResponseSerializer.Read((rpc.PBCrusadeChooseOpponentMessage.PBResponse)obj, protoReader);
		case 305:
			return rpc.PBCrusadeFightMessageSerializer.Read((rpc.PBCrusadeFightMessage)obj, protoReader);
		case 306:
			return rpc.PBCrusadeFightMessagePBRequestSerializer.Read((rpc.PBCrusadeFightMessage.PBRequest)obj, protoReader);
		case 307:
			return rpc.PBCrusadeFightMessagePBResponseSerializer.Read((rpc.PBCrusadeFightMessage.PBResponse)obj, protoReader);
		// Unlike the direct cases, this key hands obj to _308 uncast, together with the reader,
		// and returns whatever that helper returns. Any check of obj's type for key 308 happens
		// inside _308, not in this method.
		case 308:
                    {
                        return _308(obj, protoReader);
                    }
		case 309:
			return rpc.PBCrusadeFightNewMessageSerializer.Read((rpc.PBCrusadeFightNewMessage)obj, protoReader);
		case 310:
			return rpc.PBCrusadeFightNewMessagePBRequestSerializer.Read((rpc.PBCrusadeFightNewMessage.PBRequest)obj, protoReader);
		case 311:
			return rpc.PBCrusadeFightNewMessagePBResponseSerializer.Read((rpc.PBCrusadeFightNewMessage.PBResponse)obj, protoReader);
		// CrusadeFriend takes four keys, 312 to 315, rather than three. Its nested FriendHero type
		// sorts before PBRequest and PBResponse, so it takes 313 and pushes them to 314 and 315.
		case 312:
			return rpc.PBCrusadeFriendMessageSerializer.Read((rpc.PBCrusadeFriendMessage)obj, protoReader);
		case 313:
			return rpc.PBCrusadeFriendMessageFriendHeroSerializer.Read((rpc.PBCrusadeFriendMessage.FriendHero)obj, protoReader);
		case 314:
			return rpc.PBCrusadeFriendMessagePBRequestSerializer.Read((rpc.PBCrusadeFriendMessage.PBRequest)obj, protoReader);
		case 315:
			return rpc.PBCrusadeFriendMessagePBResponseSerializer.Read((rpc.PBCrusadeFriendMessage.PBResponse)obj, protoReader);
		case 316:
			return rpc.PBCrusadePrepareMessageSerializer.Read((rpc.PBCrusadePrepareMessage)obj, protoReader);
		case 317:
			return rpc.PBCrusadePrepareMessagePBRequestSerializer.Read((rpc.PBCrusadePrepareMessage.PBRequest)obj, protoReader);
		case 318:
			return rpc.PBCrusadePrepareMessagePBResponseSerializer.Read((rpc.PBCrusadePrepareMessage.PBResponse)obj, protoReader);
		case 319:
			return rpc.PBCrusadeRewardMessageSerializer.Read((rpc.PBCrusadeRewardMessage)obj, protoReader);
		case 320:
			return rpc.PBCrusadeRewardMessagePBRequestSerializer.Read((rpc.PBCrusadeRewardMessage.PBRequest)obj, protoReader);
		case 321:
			return rpc.PBCrusadeRewardMessagePBResponseSerializer.Read((rpc.PBCrusadeRewardMessage.PBResponse)obj, protoReader);
		case 322:
			return rpc.PBCrusadeShopExchangeMessageSerializer.Read((rpc.PBCrusadeShopExchangeMessage)obj, protoReader);
		case 323:
			return rpc.PBCrusadeShopExchangeMessagePBRequestSerializer.Read((rpc.PBCrusadeShopExchangeMessage.PBRequest)obj, protoReader);
		case 324:
			return rpc.PBCrusadeShopExchangeMessagePBResponseSerializer.Read((rpc.PBCrusadeShopExchangeMessage.PBResponse)obj, protoReader);
		case 325:
			return rpc.PBCrusadeShopRefreshMessageSerializer.Read((rpc.PBCrusadeShopRefreshMessage)obj, protoReader);
		case 326:
			return rpc.PBCrusadeShopRefreshMessagePBRequestSerializer.Read((rpc.PBCrusadeShopRefreshMessage.PBRequest)obj, protoReader);
		case 327:
			return rpc.PBCrusadeShopRefreshMessagePBResponseSerializer.Read((rpc.PBCrusadeShopRefreshMessage.PBResponse)obj, protoReader);
		case 328:
			return rpc.PBDeleteFriendMessageSerializer.Read((rpc.PBDeleteFriendMessage)obj, protoReader);
		case 329:
			return rpc.PBDeleteFriendMessagePBRequestSerializer.Read((rpc.PBDeleteFriendMessage.PBRequest)obj, protoReader);
		case 330:
			return rpc.PBDeleteFriendMessagePBResponseSerializer.Read((rpc.PBDeleteFriendMessage.PBResponse)obj, protoReader);
		case 331:
			return rpc.PBDestinyUpgradeMessageSerializer.Read((rpc.PBDestinyUpgradeMessage)obj, protoReader);
		case 332:
			return rpc.PBDestinyUpgradeMessagePBRequestSerializer.Read((rpc.PBDestinyUpgradeMessage.PBRequest)obj, protoReader);
		case 333:
			return rpc.PBDestinyUpgradeMessagePBResponseSerializer.Read((rpc.PBDestinyUpgradeMessage.PBResponse)obj, protoReader);
		case 334:
			return rpc.PBEnhanceHeroAllEquipMessageSerializer.Read((rpc.PBEnhanceHeroAllEquipMessage)obj, protoReader);
		case 335:
			return rpc.PBEnhanceHeroAllEquipMessagePBRequestSerializer.Read((rpc.PBEnhanceHeroAllEquipMessage.PBRequest)obj, protoReader);
		case 336:
			return rpc.PBEnhanceHeroAllEquipMessagePBResponseSerializer.Read((rpc.PBEnhanceHeroAllEquipMessage.PBResponse)obj, protoReader);
		case 337:
			return rpc.PBEnhanceHeroSkillMessageSerializer.Read((rpc.PBEnhanceHeroSkillMessage)obj, protoReader);
		case 338:
			return rpc.PBEnhanceHeroSkillMessagePBRequestSerializer.Read((rpc.PBEnhanceHeroSkillMessage.PBRequest)obj, protoReader);
		case 339:
			return rpc.PBEnhanceHeroSkillMessagePBResponseSerializer.Read((rpc.PBEnhanceHeroSkillMessage.PBResponse)obj, protoReader);
		case 340:
			return rpc.PBEnlargeCityFightMessageSerializer.Read((rpc.PBEnlargeCityFightMessage)obj, protoReader);
		case 341:
			return rpc.PBEnlargeCityFightMessagePBRequestSerializer.Read((rpc.PBEnlargeCityFightMessage.PBRequest)obj, protoReader);
		case 342:
			return rpc.PBEnlargeCityFightMessagePBResponseSerializer.Read((rpc.PBEnlargeCityFightMessage.PBResponse)obj, protoReader);
		// Key 343 also goes through a helper, _343, with obj uncast. It sits between the
		// EnlargeCityFight response at 342 and EnlargeCityPrepare at 344, so it breaks the
		// three-key count for this stretch.
		case 343:
                    {
                        return _343(obj, protoReader);
                    }
		case 344:
			return rpc.PBEnlargeCityPrepareMessageSerializer.Read((rpc.PBEnlargeCityPrepareMessage)obj, protoReader);
		case 345:
			return rpc.PBEnlargeCityPrepareMessagePBRequestSerializer.Read((rpc.PBEnlargeCityPrepareMessage.PBRequest)obj, protoReader);
		case 346:
			return rpc.PBEnlargeCityPrepareMessagePBResponseSerializer.Read((rpc.PBEnlargeCityPrepareMessage.PBResponse)obj, protoReader);
		case 347:
			return rpc.PBEnlargeFriendMessageSerializer.Read((rpc.PBEnlargeFriendMessage)obj, protoReader);
		case 348:
			return rpc.PBEnlargeFriendMessagePBRequestSerializer.Read((rpc.PBEnlargeFriendMessage.PBRequest)obj, protoReader);
		case 349:
			return rpc.PBEnlargeFriendMessagePBResponseSerializer.Read((rpc.PBEnlargeFriendMessage.PBResponse)obj, protoReader);
		case 350:
			return rpc.PBEquipBreakOutMessageSerializer.Read((rpc.PBEquipBreakOutMessage)obj, protoReader);
		case 351:
			return rpc.PBEquipBreakOutMessagePBRequestSerializer.Read((rpc.PBEquipBreakOutMessage.PBRequest)obj, protoReader);
		case 352:
			return rpc.PBEquipBreakOutMessagePBResponseSerializer.Read((rpc.PBEquipBreakOutMessage.PBResponse)obj, protoReader);
		case 353:
			return rpc.PBEquipDecomposeMessageSerializer.Read((rpc.PBEquipDecomposeMessage)obj, protoReader);
		case 354:
			return rpc.PBEquipDecomposeMessagePBRequestSerializer.Read((rpc.PBEquipDecomposeMessage.PBRequest)obj, protoReader);
		case 355:
			return rpc.PBEquipDecomposeMessagePBResponseSerializer.Read((rpc.PBEquipDecomposeMessage.PBResponse)obj, protoReader);
		case 356:
			return rpc.PBEquipEnhanceMessageSerializer.Read((rpc.PBEquipEnhanceMessage)obj, protoReader);
		case 357:
			return rpc.PBEquipEnhanceMessagePBRequestSerializer.Read((rpc.PBEquipEnhanceMessage.PBRequest)obj, protoReader);
		case 358:
			return rpc.PBEquipEnhanceMessagePBResponseSerializer.Read((rpc.PBEquipEnhanceMessage.PBResponse)obj, protoReader);
		case 359:
			return rpc.PBEquipHeroMessageSerializer.Read((rpc.PBEquipHeroMessage)obj, protoReader);
		// Key 360 is routed to _360 and falls between the EquipHero outer message at 359 and its
		// request at 361. This is the one place in this block where a helper key splits a
		// message's own triple. A value read here is not an EquipHero request; that request is
		// read under 361.
		case 360:
                    {
                        return _360(obj, protoReader);
                    }
		case 361:
			return rpc.PBEquipHeroMessagePBRequestSerializer.Read((rpc.PBEquipHeroMessage.PBRequest)obj, protoReader);
		case 362:
			return rpc.PBEquipHeroMessagePBResponseSerializer.Read((rpc.PBEquipHeroMessage.PBResponse)obj, protoReader);
		case 363:
			return rpc.PBEquipLegendUpgradeMessageSerializer.Read((rpc.PBEquipLegendUpgradeMessage)obj, protoReader);
		// The Equip triples from 350 to 380 have no further gaps apart from 360, so each message's
		// request key is its outer key plus one and its response key is its outer key plus two.
		// For example, EquipLegendUpgrade is 363, its request 364 and its response 365.
		case 364:
			return rpc.PBEquipLegendUpgradeMessagePBRequestSerializer.Read((rpc.PBEquipLegendUpgradeMessage.PBRequest)obj, protoReader);
		case 365:
			return rpc.PBEquipLegendUpgradeMessagePBResponseSerializer.Read((rpc.PBEquipLegendUpgradeMessage.PBResponse)obj, protoReader);
		case 366:
			return rpc.PBEquipOpenSlotMessageSerializer.Read((rpc.PBEquipOpenSlotMessage)obj, protoReader);
		case 367:
			return rpc.PBEquipOpenSlotMessagePBRequestSerializer.Read((rpc.PBEquipOpenSlotMessage.PBRequest)obj, protoReader);
		case 368:
			return rpc.PBEquipOpenSlotMessagePBResponseSerializer.Read((rpc.PBEquipOpenSlotMessage.PBResponse)obj, protoReader);
		case 369:
			return rpc.PBEquipResetMessageSerializer.Read((rpc.PBEquipResetMessage)obj, protoReader);
		case 370:
			return rpc.PBEquipResetMessagePBRequestSerializer.Read((rpc.PBEquipResetMessage.PBRequest)obj, protoReader);
		case 371:
			return rpc.PBEquipResetMessagePBResponseSerializer.Read((rpc.PBEquipResetMessage.PBResponse)obj, protoReader);
		case 372:
			return rpc.PBEquipRuneMessageSerializer.Read((rpc.PBEquipRuneMessage)obj, protoReader);
		case 373:
			return rpc.PBEquipRuneMessagePBRequestSerializer.Read((rpc.PBEquipRuneMessage.PBRequest)obj, protoReader);
		case 374:
			return rpc.PBEquipRuneMessagePBResponseSerializer.Read((rpc.PBEquipRuneMessage.PBResponse)obj, protoReader);
		case 375:
			return rpc.PBEquipSmeltMessageSerializer.Read((rpc.PBEquipSmeltMessage)obj, protoReader);
		case 376:
			return rpc.PBEquipSmeltMessagePBRequestSerializer.Read((rpc.PBEquipSmeltMessage.PBRequest)obj, protoReader);
		case 377:
			return rpc.PBEquipSmeltMessagePBResponseSerializer.Read((rpc.PBEquipSmeltMessage.PBResponse)obj, protoReader);
		case 378:
			return rpc.PBEquipUpgradeMessageSerializer.Read((rpc.PBEquipUpgradeMessage)obj, protoReader);
		case 379:
			return rpc.PBEquipUpgradeMessagePBRequestSerializer.Read((rpc.PBEquipUpgradeMessage.PBRequest)obj, protoReader);
		case 380:
			return rpc.PBEquipUpgradeMessagePBResponseSerializer.Read((rpc.PBEquipUpgradeMessage.PBResponse)obj, protoReader);
		// EvolveHero takes the last three keys in this block. Its response at 383 is the highest
		// key this method reads.
		case 381:
			return rpc.PBEvolveHeroMessageSerializer.Read((rpc.PBEvolveHeroMessage)obj, protoReader);
		case 382:
			return rpc.PBEvolveHeroMessagePBRequestSerializer.Read((rpc.PBEvolveHeroMessage.PBRequest)obj, protoReader);
		case 383:
			return rpc.PBEvolveHeroMessagePBResponseSerializer.Read((rpc.PBEvolveHeroMessage.PBResponse)obj, protoReader);
		// Any key outside 256 to 383 lands here, for example 255 or 384. No Read is called, so the
		// reader is not advanced and obj is neither cast nor used. A null here signals only that
		// this method has no case for the key.
		default:
			return null;
		}
	}
}
}
