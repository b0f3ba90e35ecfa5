/*
 * Writes one protobuf-net object to a ProtoWriter, using an integer key to pick the serializer
 * that knows that object's layout. The caller passes the key, the object typed only as object, and
 * the writer. Serialize2 casts the object to the type bound to that key and passes both to that
 * type's serializer Write method, which puts the fields into the writer. The method stores nothing
 * between calls, so it keeps no state of its own. The writer's position and contents stay with the
 * caller.
 */
namespace com.zenmera.ralrorex
{
    public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes obj with the writer chosen by key. Each key in 256..383 maps to exactly one
        /// message, request, response, result or nested type. The cast in each case assumes obj is
        /// that type; any other type throws InvalidCastException before anything is written.
        /// </summary>
        public void Serialize2(int key, object obj, global::ProtoBuf.ProtoWriter protoWriter)
        {
            // The switch has no default branch, so a key below 256 or above 383 matches nothing.
            // The method then returns normally, writes nothing and throws nothing, so a caller
            // that must know whether anything was written has to check the range itself. Within
            // the range, keys follow the alphabetical order of the full type names. Each message's
            // nested types come right after the message, sorted by their own names (FriendHero,
            // HeroEquipPos, PBRequest, PBResponse, PBResultType).
            switch(key)
            {
                // Most groups take three consecutive keys: the outer message, then its PBRequest,
                // then its PBResponse. In this range PBChangePasswordMessage contributes only its
                // PBRequest and PBResponse at 256 and 257, so the regular three-key groups begin
                // at 258.
                case 256:
                    // A reference-type cast like this one lets a null obj through unchanged, so
                    // null reaches the Write call instead of failing here. Whatever the serializer
                    // does with null is then its own behaviour.
                    global::rpc.PBChangePasswordMessagePBRequestSerializer.Write((global::rpc.PBChangePasswordMessage.PBRequest)obj, protoWriter);
                    // Each case ends with return, so after one Write the method leaves at once and
                    // no second serializer can run for the same object. C# also forbids falling
                    // through from one case label into the next.
                    return;
                case 257:
                    global::rpc.PBChangePasswordMessagePBResponseSerializer.Write((global::rpc.PBChangePasswordMessage.PBResponse)obj, protoWriter);
                    return;
                case 258:
                    // The outer message has its own serializer, separate from those of its request
                    // and response types. For PBChangeSignMessage, key 258 writes the outer
                    // message, 259 the PBRequest and 260 the PBResponse, so 258 plus 0, 1 or 2
                    // picks among the three.
                    global::rpc.PBChangeSignMessageSerializer.Write((global::rpc.PBChangeSignMessage)obj, protoWriter);
                    return;
                case 259:
                    global::rpc.PBChangeSignMessagePBRequestSerializer.Write((global::rpc.PBChangeSignMessage.PBRequest)obj, protoWriter);
                    return;
                case 260:
                    global::rpc.PBChangeSignMessagePBResponseSerializer.Write((global::rpc.PBChangeSignMessage.PBResponse)obj, protoWriter);
                    return;
                case 261:
                    // From 258 to 281 the groups are regular triplets, so a group's first key is
                    // 258 + 3 × n. PBChargeGetRewardMessage is the second group (n = 1), giving
                    // 261, with its request at 262 and its response at 263.
                    global::rpc.PBChargeGetRewardMessageSerializer.Write((global::rpc.PBChargeGetRewardMessage)obj, protoWriter);
                    return;
                case 262:
                    global::rpc.PBChargeGetRewardMessagePBRequestSerializer.Write((global::rpc.PBChargeGetRewardMessage.PBRequest)obj, protoWriter);
                    return;
                case 263:
                    global::rpc.PBChargeGetRewardMessagePBResponseSerializer.Write((global::rpc.PBChargeGetRewardMessage.PBResponse)obj, protoWriter);
                    return;
                case 264:
                    global::rpc.PBChargeGetSelfInviteCodeMessageSerializer.Write((global::rpc.PBChargeGetSelfInviteCodeMessage)obj, protoWriter);
                    return;
                case 265:
                    global::rpc.PBChargeGetSelfInviteCodeMessagePBRequestSerializer.Write((global::rpc.PBChargeGetSelfInviteCodeMessage.PBRequest)obj, protoWriter);
                    return;
                case 266:
                    global::rpc.PBChargeGetSelfInviteCodeMessagePBResponseSerializer.Write((global::rpc.PBChargeGetSelfInviteCodeMessage.PBResponse)obj, protoWriter);
                    return;
                case 267:
                    global::rpc.PBChargeSetInviteCodeMessageSerializer.Write((global::rpc.PBChargeSetInviteCodeMessage)obj, protoWriter);
                    return;
                case 268:
                    global::rpc.PBChargeSetInviteCodeMessagePBRequestSerializer.Write((global::rpc.PBChargeSetInviteCodeMessage.PBRequest)obj, protoWriter);
                    return;
                case 269:
                    global::rpc.PBChargeSetInviteCodeMessagePBResponseSerializer.Write((global::rpc.PBChargeSetInviteCodeMessage.PBResponse)obj, protoWriter);
                    return;
                case 270:
                    // PBChatBuyColdDownMessage sits at 270 = 258 + 3 × 4, which fits the same
                    // formula. The keys are fixed literals, so inserting a type earlier in the
                    // list means renumbering every later case by hand.
                    global::rpc.PBChatBuyColdDownMessageSerializer.Write((global::rpc.PBChatBuyColdDownMessage)obj, protoWriter);
                    return;
                case 271:
                    global::rpc.PBChatBuyColdDownMessagePBRequestSerializer.Write((global::rpc.PBChatBuyColdDownMessage.PBRequest)obj, protoWriter);
                    return;
                case 272:
                    global::rpc.PBChatBuyColdDownMessagePBResponseSerializer.Write((global::rpc.PBChatBuyColdDownMessage.PBResponse)obj, protoWriter);
                    return;
                case 273:
                    global::rpc.PBCheckVersionMessageSerializer.Write((global::rpc.PBCheckVersionMessage)obj, protoWriter);
                    return;
                case 274:
                    global::rpc.PBCheckVersionMessagePBRequestSerializer.Write((global::rpc.PBCheckVersionMessage.PBRequest)obj, protoWriter);
                    return;
                case 275:
                    global::rpc.PBCheckVersionMessagePBResponseSerializer.Write((global::rpc.PBCheckVersionMessage.PBResponse)obj, protoWriter);
                    return;
                case 276:
                    global::rpc.PBClickRefreshIconMessageSerializer.Write((global::rpc.PBClickRefreshIconMessage)obj, protoWriter);
                    return;
                case 277:
                    global::rpc.PBClickRefreshIconMessagePBRequestSerializer.Write((global::rpc.PBClickRefreshIconMessage.PBRequest)obj, protoWriter);
                    return;
                case 278:
                    global::rpc.PBClickRefreshIconMessagePBResponseSerializer.Write((global::rpc.PBClickRefreshIconMessage.PBResponse)obj, protoWriter);
                    return;
                case 279:
                    global::rpc.PBCollectTaxesMessageSerializer.Write((global::rpc.PBCollectTaxesMessage)obj, protoWriter);
                    return;
                case 280:
                    global::rpc.PBCollectTaxesMessagePBRequestSerializer.Write((global::rpc.PBCollectTaxesMessage.PBRequest)obj, protoWriter);
                    return;
                case 281:
                    global::rpc.PBCollectTaxesMessagePBResponseSerializer.Write((global::rpc.PBCollectTaxesMessage.PBResponse)obj, protoWriter);
                    return;
                // Keys 282 and 283 break the three-key pattern. PBCommonRequest and
                // PBCommonResponse are top-level types in rpc, not nested in a message, and have
                // no outer message key. Every group after them therefore starts two keys later
                // than the 258 + 3 × n formula predicts.
                case 282:
                    // The cast here targets a top-level type, so no enclosing message type appears
                    // in the cast or in the serializer's name.
                    global::rpc.PBCommonRequestSerializer.Write((global::rpc.PBCommonRequest)obj, protoWriter);
                    return;
                case 283:
                    global::rpc.PBCommonResponseSerializer.Write((global::rpc.PBCommonResponse)obj, protoWriter);
                    return;
                // Regular triplets resume at 284. Up to 307, each group starts at 284 + 3 × n; for
                // example, PBCreateAccountMessage is at 290 with n = 2.
                case 284:
                    global::rpc.PBCompleteTutorialMessageSerializer.Write((global::rpc.PBCompleteTutorialMessage)obj, protoWriter);
                    return;
                case 285:
                    global::rpc.PBCompleteTutorialMessagePBRequestSerializer.Write((global::rpc.PBCompleteTutorialMessage.PBRequest)obj, protoWriter);
                    return;
                case 286:
                    global::rpc.PBCompleteTutorialMessagePBResponseSerializer.Write((global::rpc.PBCompleteTutorialMessage.PBResponse)obj, protoWriter);
                    return;
                case 287:
                    global::rpc.PBConvertSoulToHeroMessageSerializer.Write((global::rpc.PBConvertSoulToHeroMessage)obj, protoWriter);
                    return;
                case 288:
                    global::rpc.PBConvertSoulToHeroMessagePBRequestSerializer.Write((global::rpc.PBConvertSoulToHeroMessage.PBRequest)obj, protoWriter);
                    return;
                case 289:
                    global::rpc.PBConvertSoulToHeroMessagePBResponseSerializer.Write((global::rpc.PBConvertSoulToHeroMessage.PBResponse)obj, protoWriter);
                    return;
                case 290:
                    global::rpc.PBCreateAccountMessageSerializer.Write((global::rpc.PBCreateAccountMessage)obj, protoWriter);
                    return;
                case 291:
                    global::rpc.PBCreateAccountMessagePBRequestSerializer.Write((global::rpc.PBCreateAccountMessage.PBRequest)obj, protoWriter);
                    return;
                case 292:
                    global::rpc.PBCreateAccountMessagePBResponseSerializer.Write((global::rpc.PBCreateAccountMessage.PBResponse)obj, protoWriter);
                    return;
                case 293:
                    global::rpc.PBCreatePaymentOrderMessageSerializer.Write((global::rpc.PBCreatePaymentOrderMessage)obj, protoWriter);
                    return;
                case 294:
                    global::rpc.PBCreatePaymentOrderMessagePBRequestSerializer.Write((global::rpc.PBCreatePaymentOrderMessage.PBRequest)obj, protoWriter);
                    return;
                case 295:
                    global::rpc.PBCreatePaymentOrderMessagePBResponseSerializer.Write((global::rpc.PBCreatePaymentOrderMessage.PBResponse)obj, protoWriter);
                    return;
                case 296:
                    global::rpc.PBCreateUserMessageSerializer.Write((global::rpc.PBCreateUserMessage)obj, protoWriter);
                    return;
                case 297:
                    global::rpc.PBCreateUserMessagePBRequestSerializer.Write((global::rpc.PBCreateUserMessage.PBRequest)obj, protoWriter);
                    return;
                case 298:
                    global::rpc.PBCreateUserMessagePBResponseSerializer.Write((global::rpc.PBCreateUserMessage.PBResponse)obj, protoWriter);
                    return;
                case 299:
                    // The Crusade groups keep the same layout of outer message, request and
                    // response, continuing the 284 + 3 × n run: PBCrusadeChangeStatusMessage is at
                    // 299 with n = 5.
                    global::rpc.PBCrusadeChangeStatusMessageSerializer.Write((global::rpc.PBCrusadeChangeStatusMessage)obj, protoWriter);
                    return;
                case 300:
                    global::rpc.PBCrusadeChangeStatusMessagePBRequestSerializer.Write((global::rpc.PBCrusadeChangeStatusMessage.PBRequest)obj, protoWriter);
                    return;
                case 301:
                    global::rpc.PBCrusadeChangeStatusMessagePBResponseSerializer.Write((global::rpc.PBCrusadeChangeStatusMessage.PBResponse)obj, protoWriter);
                    return;
                case 302:
                    global::rpc.PBCrusadeChooseOpponentMessageSerializer.Write((global::rpc.PBCrusadeChooseOpponentMessage)obj, protoWriter);
                    return;
                case 303:
                    global::rpc.PBCrusadeChooseOpponentMessagePBRequestSerializer.Write((global::rpc.PBCrusadeChooseOpponentMessage.PBRequest)obj, protoWriter);
                    return;
                case 304:
                    global::rpc.PBCrusadeChooseOpponentMessagePBResponseSerializer.Write((global::rpc.PBCrusadeChooseOpponentMessage.PBResponse)obj, protoWriter);
                    return;
                case 305:
                    // PBCrusadeFightMessage takes four keys, 305 to 308, because its nested
                    // PBResultType sorts after PBResponse and so gets the next key.
                    global::rpc.PBCrusadeFightMessageSerializer.Write((global::rpc.PBCrusadeFightMessage)obj, protoWriter);
                    return;
                case 306:
                    global::rpc.PBCrusadeFightMessagePBRequestSerializer.Write((global::rpc.PBCrusadeFightMessage.PBRequest)obj, protoWriter);
                    return;
                case 307:
                    global::rpc.PBCrusadeFightMessagePBResponseSerializer.Write((global::rpc.PBCrusadeFightMessage.PBResponse)obj, protoWriter);
                    return;
                case 308:
                    // PBResultType is written through (int)obj rather than a direct cast. First
                    // obj is unboxed to int, which works for a boxed int or a boxed enum value
                    // whose underlying type is int. It fails for null, or for a boxed value of
                    // another numeric type such as long or short. The int is then converted to the
                    // enum with no range check, so a boxed 99 is passed on even if no member has
                    // that value.
                    global::rpc.PBCrusadeFightMessagePBResultTypeSerializer.Write((global::rpc.PBCrusadeFightMessage.PBResultType)(int)obj, protoWriter);
                    return;
                case 309:
                    // Because the enum takes key 308, the next group starts at 309. From here
                    // group starts follow 309 + 3 × n until the extra nested type at 313.
                    global::rpc.PBCrusadeFightNewMessageSerializer.Write((global::rpc.PBCrusadeFightNewMessage)obj, protoWriter);
                    return;
                case 310:
                    global::rpc.PBCrusadeFightNewMessagePBRequestSerializer.Write((global::rpc.PBCrusadeFightNewMessage.PBRequest)obj, protoWriter);
                    return;
                case 311:
                    global::rpc.PBCrusadeFightNewMessagePBResponseSerializer.Write((global::rpc.PBCrusadeFightNewMessage.PBResponse)obj, protoWriter);
                    return;
                case 312:
                    global::rpc.PBCrusadeFriendMessageSerializer.Write((global::rpc.PBCrusadeFriendMessage)obj, protoWriter);
                    return;
                case 313:
                    // PBCrusadeFriendMessage spans four keys, 312 to 315. Its nested FriendHero
                    // comes before PBRequest because F sorts before P, and it is cast straight to
                    // its type without the int step used at 308.
                    global::rpc.PBCrusadeFriendMessageFriendHeroSerializer.Write((global::rpc.PBCrusadeFriendMessage.FriendHero)obj, protoWriter);
                    return;
                case 314:
                    global::rpc.PBCrusadeFriendMessagePBRequestSerializer.Write((global::rpc.PBCrusadeFriendMessage.PBRequest)obj, protoWriter);
                    return;
                case 315:
                    global::rpc.PBCrusadeFriendMessagePBResponseSerializer.Write((global::rpc.PBCrusadeFriendMessage.PBResponse)obj, protoWriter);
                    return;
                case 316:
                    // From 316 the triplets are regular again up to 342, with each group starting
                    // at 316 + 3 × n. For example, PBDeleteFriendMessage is n = 4, giving 328,
                    // with its request at 329 and its response at 330.
                    global::rpc.PBCrusadePrepareMessageSerializer.Write((global::rpc.PBCrusadePrepareMessage)obj, protoWriter);
                    return;
                case 317:
                    global::rpc.PBCrusadePrepareMessagePBRequestSerializer.Write((global::rpc.PBCrusadePrepareMessage.PBRequest)obj, protoWriter);
                    return;
                case 318:
                    global::rpc.PBCrusadePrepareMessagePBResponseSerializer.Write((global::rpc.PBCrusadePrepareMessage.PBResponse)obj, protoWriter);
                    return;
                case 319:
                    global::rpc.PBCrusadeRewardMessageSerializer.Write((global::rpc.PBCrusadeRewardMessage)obj, protoWriter);
                    return;
                case 320:
                    global::rpc.PBCrusadeRewardMessagePBRequestSerializer.Write((global::rpc.PBCrusadeRewardMessage.PBRequest)obj, protoWriter);
                    return;
                case 321:
                    global::rpc.PBCrusadeRewardMessagePBResponseSerializer.Write((global::rpc.PBCrusadeRewardMessage.PBResponse)obj, protoWriter);
                    return;
                case 322:
                    global::rpc.PBCrusadeShopExchangeMessageSerializer.Write((global::rpc.PBCrusadeShopExchangeMessage)obj, protoWriter);
                    return;
                case 323:
                    global::rpc.PBCrusadeShopExchangeMessagePBRequestSerializer.Write((global::rpc.PBCrusadeShopExchangeMessage.PBRequest)obj, protoWriter);
                    return;
                case 324:
                    global::rpc.PBCrusadeShopExchangeMessagePBResponseSerializer.Write((global::rpc.PBCrusadeShopExchangeMessage.PBResponse)obj, protoWriter);
                    return;
                case 325:
                    global::rpc.PBCrusadeShopRefreshMessageSerializer.Write((global::rpc.PBCrusadeShopRefreshMessage)obj, protoWriter);
                    return;
                case 326:
                    global::rpc.PBCrusadeShopRefreshMessagePBRequestSerializer.Write((global::rpc.PBCrusadeShopRefreshMessage.PBRequest)obj, protoWriter);
                    return;
                case 327:
                    global::rpc.PBCrusadeShopRefreshMessagePBResponseSerializer.Write((global::rpc.PBCrusadeShopRefreshMessage.PBResponse)obj, protoWriter);
                    return;
                case 328:
                    global::rpc.PBDeleteFriendMessageSerializer.Write((global::rpc.PBDeleteFriendMessage)obj, protoWriter);
                    return;
                case 329:
                    global::rpc.PBDeleteFriendMessagePBRequestSerializer.Write((global::rpc.PBDeleteFriendMessage.PBRequest)obj, protoWriter);
                    return;
                case 330:
                    global::rpc.PBDeleteFriendMessagePBResponseSerializer.Write((global::rpc.PBDeleteFriendMessage.PBResponse)obj, protoWriter);
                    return;
                case 331:
                    global::rpc.PBDestinyUpgradeMessageSerializer.Write((global::rpc.PBDestinyUpgradeMessage)obj, protoWriter);
                    return;
                case 332:
                    global::rpc.PBDestinyUpgradeMessagePBRequestSerializer.Write((global::rpc.PBDestinyUpgradeMessage.PBRequest)obj, protoWriter);
                    return;
                case 333:
                    global::rpc.PBDestinyUpgradeMessagePBResponseSerializer.Write((global::rpc.PBDestinyUpgradeMessage.PBResponse)obj, protoWriter);
                    return;
                case 334:
                    global::rpc.PBEnhanceHeroAllEquipMessageSerializer.Write((global::rpc.PBEnhanceHeroAllEquipMessage)obj, protoWriter);
                    return;
                case 335:
                    global::rpc.PBEnhanceHeroAllEquipMessagePBRequestSerializer.Write((global::rpc.PBEnhanceHeroAllEquipMessage.PBRequest)obj, protoWriter);
                    return;
                case 336:
                    global::rpc.PBEnhanceHeroAllEquipMessagePBResponseSerializer.Write((global::rpc.PBEnhanceHeroAllEquipMessage.PBResponse)obj, protoWriter);
                    return;
                case 337:
                    global::rpc.PBEnhanceHeroSkillMessageSerializer.Write((global::rpc.PBEnhanceHeroSkillMessage)obj, protoWriter);
                    return;
                case 338:
                    global::rpc.PBEnhanceHeroSkillMessagePBRequestSerializer.Write((global::rpc.PBEnhanceHeroSkillMessage.PBRequest)obj, protoWriter);
                    return;
                case 339:
                    global::rpc.PBEnhanceHeroSkillMessagePBResponseSerializer.Write((global::rpc.PBEnhanceHeroSkillMessage.PBResponse)obj, protoWriter);
                    return;
                case 340:
                    global::rpc.PBEnlargeCityFightMessageSerializer.Write((global::rpc.PBEnlargeCityFightMessage)obj, protoWriter);
                    return;
                case 341:
                    global::rpc.PBEnlargeCityFightMessagePBRequestSerializer.Write((global::rpc.PBEnlargeCityFightMessage.PBRequest)obj, protoWriter);
                    return;
                case 342:
                    global::rpc.PBEnlargeCityFightMessagePBResponseSerializer.Write((global::rpc.PBEnlargeCityFightMessage.PBResponse)obj, protoWriter);
                    return;
                case 343:
                    // Key 343 follows the same unboxing rule as 308: obj must be a boxed int or a
                    // boxed int-based enum, and the value is not range checked. This extra key
                    // makes PBEnlargeCityFightMessage span 340 to 343 and moves
                    // PBEnlargeCityPrepareMessage to 344.
                    global::rpc.PBEnlargeCityFightMessagePBResultTypeSerializer.Write((global::rpc.PBEnlargeCityFightMessage.PBResultType)(int)obj, protoWriter);
                    return;
                case 344:
                    // From 344 the triplets are regular up to the next nested enum, with each
                    // group starting at 344 + 3 × n. For example, PBEquipDecomposeMessage is n =
                    // 3, giving 353, and PBEquipHeroMessage is n = 5, giving 359.
                    global::rpc.PBEnlargeCityPrepareMessageSerializer.Write((global::rpc.PBEnlargeCityPrepareMessage)obj, protoWriter);
                    return;
                case 345:
                    global::rpc.PBEnlargeCityPrepareMessagePBRequestSerializer.Write((global::rpc.PBEnlargeCityPrepareMessage.PBRequest)obj, protoWriter);
                    return;
                case 346:
                    global::rpc.PBEnlargeCityPrepareMessagePBResponseSerializer.Write((global::rpc.PBEnlargeCityPrepareMessage.PBResponse)obj, protoWriter);
                    return;
                case 347:
                    global::rpc.PBEnlargeFriendMessageSerializer.Write((global::rpc.PBEnlargeFriendMessage)obj, protoWriter);
                    return;
                case 348:
                    global::rpc.PBEnlargeFriendMessagePBRequestSerializer.Write((global::rpc.PBEnlargeFriendMessage.PBRequest)obj, protoWriter);
                    return;
                case 349:
                    global::rpc.PBEnlargeFriendMessagePBResponseSerializer.Write((global::rpc.PBEnlargeFriendMessage.PBResponse)obj, protoWriter);
                    return;
                case 350:
                    global::rpc.PBEquipBreakOutMessageSerializer.Write((global::rpc.PBEquipBreakOutMessage)obj, protoWriter);
                    return;
                case 351:
                    global::rpc.PBEquipBreakOutMessagePBRequestSerializer.Write((global::rpc.PBEquipBreakOutMessage.PBRequest)obj, protoWriter);
                    return;
                case 352:
                    global::rpc.PBEquipBreakOutMessagePBResponseSerializer.Write((global::rpc.PBEquipBreakOutMessage.PBResponse)obj, protoWriter);
                    return;
                case 353:
                    global::rpc.PBEquipDecomposeMessageSerializer.Write((global::rpc.PBEquipDecomposeMessage)obj, protoWriter);
                    return;
                case 354:
                    global::rpc.PBEquipDecomposeMessagePBRequestSerializer.Write((global::rpc.PBEquipDecomposeMessage.PBRequest)obj, protoWriter);
                    return;
                case 355:
                    global::rpc.PBEquipDecomposeMessagePBResponseSerializer.Write((global::rpc.PBEquipDecomposeMessage.PBResponse)obj, protoWriter);
                    return;
                case 356:
                    global::rpc.PBEquipEnhanceMessageSerializer.Write((global::rpc.PBEquipEnhanceMessage)obj, protoWriter);
                    return;
                case 357:
                    global::rpc.PBEquipEnhanceMessagePBRequestSerializer.Write((global::rpc.PBEquipEnhanceMessage.PBRequest)obj, protoWriter);
                    return;
                case 358:
                    global::rpc.PBEquipEnhanceMessagePBResponseSerializer.Write((global::rpc.PBEquipEnhanceMessage.PBResponse)obj, protoWriter);
                    return;
                case 359:
                    // PBEquipHeroMessage takes four keys, 359 to 362. Its enum HeroEquipPos sorts
                    // before PBRequest (H before P), so unlike the enums at 308 and 343 it sits
                    // inside the group. Here the request and response are therefore the ones
                    // shifted up by one, to 361 and 362.
                    global::rpc.PBEquipHeroMessageSerializer.Write((global::rpc.PBEquipHeroMessage)obj, protoWriter);
                    return;
                case 360:
                    // The same int unboxing applies here: a null obj or a boxed non-int value
                    // fails before Write runs, and any int value becomes a HeroEquipPos whether or
                    // not a member has it.
                    global::rpc.PBEquipHeroMessageHeroEquipPosSerializer.Write((global::rpc.PBEquipHeroMessage.HeroEquipPos)(int)obj, protoWriter);
                    return;
                case 361:
                    global::rpc.PBEquipHeroMessagePBRequestSerializer.Write((global::rpc.PBEquipHeroMessage.PBRequest)obj, protoWriter);
                    return;
                case 362:
                    global::rpc.PBEquipHeroMessagePBResponseSerializer.Write((global::rpc.PBEquipHeroMessage.PBResponse)obj, protoWriter);
                    return;
                case 363:
                    // From 363 the groups are plain triplets to the end, with each outer message
                    // at 363 + 3 × n. For example, PBEquipRuneMessage is n = 3, giving 372, and
                    // PBEvolveHeroMessage is n = 6, giving 381.
                    global::rpc.PBEquipLegendUpgradeMessageSerializer.Write((global::rpc.PBEquipLegendUpgradeMessage)obj, protoWriter);
                    return;
                case 364:
                    global::rpc.PBEquipLegendUpgradeMessagePBRequestSerializer.Write((global::rpc.PBEquipLegendUpgradeMessage.PBRequest)obj, protoWriter);
                    return;
                case 365:
                    global::rpc.PBEquipLegendUpgradeMessagePBResponseSerializer.Write((global::rpc.PBEquipLegendUpgradeMessage.PBResponse)obj, protoWriter);
                    return;
                case 366:
                    global::rpc.PBEquipOpenSlotMessageSerializer.Write((global::rpc.PBEquipOpenSlotMessage)obj, protoWriter);
                    return;
                case 367:
                    global::rpc.PBEquipOpenSlotMessagePBRequestSerializer.Write((global::rpc.PBEquipOpenSlotMessage.PBRequest)obj, protoWriter);
                    return;
                case 368:
                    global::rpc.PBEquipOpenSlotMessagePBResponseSerializer.Write((global::rpc.PBEquipOpenSlotMessage.PBResponse)obj, protoWriter);
                    return;
                case 369:
                    global::rpc.PBEquipResetMessageSerializer.Write((global::rpc.PBEquipResetMessage)obj, protoWriter);
                    return;
                case 370:
                    global::rpc.PBEquipResetMessagePBRequestSerializer.Write((global::rpc.PBEquipResetMessage.PBRequest)obj, protoWriter);
                    return;
                case 371:
                    global::rpc.PBEquipResetMessagePBResponseSerializer.Write((global::rpc.PBEquipResetMessage.PBResponse)obj, protoWriter);
                    return;
                case 372:
                    global::rpc.PBEquipRuneMessageSerializer.Write((global::rpc.PBEquipRuneMessage)obj, protoWriter);
                    return;
                case 373:
                    global::rpc.PBEquipRuneMessagePBRequestSerializer.Write((global::rpc.PBEquipRuneMessage.PBRequest)obj, protoWriter);
                    return;
                case 374:
                    global::rpc.PBEquipRuneMessagePBResponseSerializer.Write((global::rpc.PBEquipRuneMessage.PBResponse)obj, protoWriter);
                    return;
                case 375:
                    global::rpc.PBEquipSmeltMessageSerializer.Write((global::rpc.PBEquipSmeltMessage)obj, protoWriter);
                    return;
                case 376:
                    global::rpc.PBEquipSmeltMessagePBRequestSerializer.Write((global::rpc.PBEquipSmeltMessage.PBRequest)obj, protoWriter);
                    return;
                case 377:
                    global::rpc.PBEquipSmeltMessagePBResponseSerializer.Write((global::rpc.PBEquipSmeltMessage.PBResponse)obj, protoWriter);
                    return;
                case 378:
                    global::rpc.PBEquipUpgradeMessageSerializer.Write((global::rpc.PBEquipUpgradeMessage)obj, protoWriter);
                    return;
                case 379:
                    global::rpc.PBEquipUpgradeMessagePBRequestSerializer.Write((global::rpc.PBEquipUpgradeMessage.PBRequest)obj, protoWriter);
                    return;
                case 380:
                    global::rpc.PBEquipUpgradeMessagePBResponseSerializer.Write((global::rpc.PBEquipUpgradeMessage.PBResponse)obj, protoWriter);
                    return;
                case 381:
                    global::rpc.PBEvolveHeroMessageSerializer.Write((global::rpc.PBEvolveHeroMessage)obj, protoWriter);
                    return;
                case 382:
                    global::rpc.PBEvolveHeroMessagePBRequestSerializer.Write((global::rpc.PBEvolveHeroMessage.PBRequest)obj, protoWriter);
                    return;
                case 383:
                    // Key 383 is the highest case. A PBEvolveHeroMessage.PBResponse passed with
                    // key 384 or above is not written, because the switch ends after this case and
                    // has no default.
                    global::rpc.PBEvolveHeroMessagePBResponseSerializer.Write((global::rpc.PBEvolveHeroMessage.PBResponse)obj, protoWriter);
                    return;
            }
        }
    }
}
