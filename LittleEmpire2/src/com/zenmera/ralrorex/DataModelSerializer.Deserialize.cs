/*
 * Reads enum-typed values for a protobuf-net type model. Each numbered static routine takes the
 * caller's current value, or zero when there is none, casts it to one enum, passes it with the
 * reader to that enum's own serializer, and returns the result boxed as object. The Deserialize
 * override splits a type number into blocks of 128 and hands the number, value and reader
 * unchanged to one group method per block. A few instance wrappers forward straight to numbered
 * routines. The reader is the only thing shared along the way; none of these methods keeps state
 * between calls.
 */
namespace com.zenmera.ralrorex
{
    public sealed partial class DataModelSerializer : ProtoBuf.Meta.TypeModel
    {
		/// <summary>
		/// Returns the boxed result of PBChatBaseMessageActionSerializer.Read. The other numbered
		/// routines below follow the same two-branch shape, changing only the enum type and its
		/// serializer.
		/// </summary>
		internal static object _1(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// (int)obj is an unboxing cast, not a conversion. It succeeds for a boxed int, or for
			// a boxed enum whose underlying type is int, because the runtime lets a boxed enum
			// unbox to that type. A boxed long, a string or any other type throws
			// InvalidCastException here instead of being read.
			if (obj != null) return (object)com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessageActionSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage.Action)(int)obj, protoReader);
			// Reached only when obj is null. Zero cast to the enum is the enum's default value,
			// and C# allows this whether or not any named member equals zero.
			return (object)com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessageActionSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage.Action)0, protoReader);
		}
		internal static object _129(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Its number, 129, lies in the block that Deserialize sends to case 1 (129 / 128 = 1).
			// PBResultType here is the type nested in PBAllianceInstanceFight, not the top-level
			// rpc.PBResultType.
			if (obj != null) return (object)rpc.PBAllianceInstanceFightPBResultTypeSerializer.Read((rpc.PBAllianceInstanceFight.PBResultType)(int)obj, protoReader);
			return (object)rpc.PBAllianceInstanceFightPBResultTypeSerializer.Read((rpc.PBAllianceInstanceFight.PBResultType)0, protoReader);
		}
		internal static object _198(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 198 also falls in block 1 (198 / 128 = 1, remainder 70), alongside 129.
			if (obj != null) return (object)rpc.PBAllianceWarReportDetailPBWarEventTypeSerializer.Read((rpc.PBAllianceWarReportDetail.PBWarEventType)(int)obj, protoReader);
			return (object)rpc.PBAllianceWarReportDetailPBWarEventTypeSerializer.Read((rpc.PBAllianceWarReportDetail.PBWarEventType)0, protoReader);
		}
		internal static object _242(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 242 gives 242 / 128 = 1, so it shares block 1 with 129 and 198.
			if (obj != null) return (object)rpc.PBBaseMessageActionSerializer.Read((rpc.PBBaseMessage.Action)(int)obj, protoReader);
			return (object)rpc.PBBaseMessageActionSerializer.Read((rpc.PBBaseMessage.Action)0, protoReader);
		}
		internal static object _308(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 308 gives 308 / 128 = 2, remainder 52. Like _129, it casts to a PBResultType
			// nested in its own message type.
			if (obj != null) return (object)rpc.PBCrusadeFightMessagePBResultTypeSerializer.Read((rpc.PBCrusadeFightMessage.PBResultType)(int)obj, protoReader);
			return (object)rpc.PBCrusadeFightMessagePBResultTypeSerializer.Read((rpc.PBCrusadeFightMessage.PBResultType)0, protoReader);
		}
		internal static object _343(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 343 is in block 2 (343 / 128 = 2). Its enum is again a nested PBResultType,
			// distinct from those of _129, _308 and _654.
			if (obj != null) return (object)rpc.PBEnlargeCityFightMessagePBResultTypeSerializer.Read((rpc.PBEnlargeCityFightMessage.PBResultType)(int)obj, protoReader);
			return (object)rpc.PBEnlargeCityFightMessagePBResultTypeSerializer.Read((rpc.PBEnlargeCityFightMessage.PBResultType)0, protoReader);
		}
		internal static object _35(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 35 is below 128, so it belongs to block 0. The Read35 wrapper further down
			// forwards to this routine.
			if (obj != null) return (object)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageChatGameEventTypeSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.ChatGameEventType)(int)obj, protoReader);
			return (object)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageChatGameEventTypeSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.ChatGameEventType)0, protoReader);
		}
		internal static object _360(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 360 gives 360 / 128 = 2, remainder 104, the last of the block-2 numbers in
			// this set.
			if (obj != null) return (object)rpc.PBEquipHeroMessageHeroEquipPosSerializer.Read((rpc.PBEquipHeroMessage.HeroEquipPos)(int)obj, protoReader);
			return (object)rpc.PBEquipHeroMessageHeroEquipPosSerializer.Read((rpc.PBEquipHeroMessage.HeroEquipPos)0, protoReader);
		}
		internal static object _37(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Belongs to block 0 (37 < 128) and is forwarded to by Read37.
			if (obj != null) return (object)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageMessagePairKeySerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePairKey)(int)obj, protoReader);
			return (object)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageMessagePairKeySerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePairKey)0, protoReader);
		}
		internal static object _38(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Belongs to block 0 and is forwarded to by Read38.
			if (obj != null) return (object)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageMessageTypeSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessageType)(int)obj, protoReader);
			return (object)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageMessageTypeSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessageType)0, protoReader);
		}
		internal static object _403(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 403 gives 403 / 128 = 3, remainder 19, the only block-3 number in this set.
			if (obj != null) return (object)rpc.PBForwardBattleFightMessageFightResultTypeSerializer.Read((rpc.PBForwardBattleFightMessage.FightResultType)(int)obj, protoReader);
			return (object)rpc.PBForwardBattleFightMessageFightResultTypeSerializer.Read((rpc.PBForwardBattleFightMessage.FightResultType)0, protoReader);
		}
		internal static object _41(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Belongs to block 0 and is forwarded to by Read41.
			if (obj != null) return (object)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageRoomTypeSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType)(int)obj, protoReader);
			return (object)com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageRoomTypeSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType)0, protoReader);
		}
		internal static object _581(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 581 gives 581 / 128 = 4, remainder 69. Deserialize4_581 forwards here.
			if (obj != null) return (object)rpc.PBMailOperationMessageOperationSerializer.Read((rpc.PBMailOperationMessage.Operation)(int)obj, protoReader);
			return (object)rpc.PBMailOperationMessageOperationSerializer.Read((rpc.PBMailOperationMessage.Operation)0, protoReader);
		}
		internal static object _591(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 591 is also in block 4 (591 / 128 = 4, remainder 79). Deserialize4_591
			// forwards here.
			if (obj != null) return (object)rpc.PBMarkHighLightMessageMarkHighLightTypeSerializer.Read((rpc.PBMarkHighLightMessage.MarkHighLightType)(int)obj, protoReader);
			return (object)rpc.PBMarkHighLightMessageMarkHighLightTypeSerializer.Read((rpc.PBMarkHighLightMessage.MarkHighLightType)0, protoReader);
		}
		internal static object _654(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 654 gives 654 / 128 = 5, remainder 14.
			if (obj != null) return (object)rpc.PBRaidInstanceFightMessagePBResultTypeSerializer.Read((rpc.PBRaidInstanceFightMessage.PBResultType)(int)obj, protoReader);
			return (object)rpc.PBRaidInstanceFightMessagePBResultTypeSerializer.Read((rpc.PBRaidInstanceFightMessage.PBResultType)0, protoReader);
		}
		internal static object _708(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 708 is in block 5 (708 / 128 = 5, remainder 68).
			if (obj != null) return (object)rpc.PBResortBagMessageCategorySerializer.Read((rpc.PBResortBagMessage.Category)(int)obj, protoReader);
			return (object)rpc.PBResortBagMessageCategorySerializer.Read((rpc.PBResortBagMessage.Category)0, protoReader);
		}
		internal static object _711(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// This uses the top-level rpc.PBResultType. The nested PBResultType enums in _129,
			// _308, _343 and _654 are separate types, so a boxed value of one of those nested
			// types throws on the unboxing cast here.
			if (obj != null) return (object)rpc.PBResultTypeSerializer.Read((rpc.PBResultType)(int)obj, protoReader);
			return (object)rpc.PBResultTypeSerializer.Read((rpc.PBResultType)0, protoReader);
		}
		internal static object _821(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 821 gives 821 / 128 = 6, remainder 53. The enum comes from the user_configs
			// namespace, which has an underscore, unlike the userconfigs namespace used by the
			// routines that follow.
			if (obj != null) return (object)user_configs.PBEvaluationConditionTypeSerializer.Read((user_configs.PBEvaluationConditionType)(int)obj, protoReader);
			return (object)user_configs.PBEvaluationConditionTypeSerializer.Read((user_configs.PBEvaluationConditionType)0, protoReader);
		}
		internal static object _823(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 823 is in block 6.
			if (obj != null) return (object)userconfigs.PBActivityConfPBActivityTypeSerializer.Read((userconfigs.PBActivityConf.PBActivityType)(int)obj, protoReader);
			return (object)userconfigs.PBActivityConfPBActivityTypeSerializer.Read((userconfigs.PBActivityConf.PBActivityType)0, protoReader);
		}
		internal static object _829(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// PBMailDataTypeConf is cast to directly, with no containing type, unlike the nested
			// enums of _823 and _833.
			if (obj != null) return (object)userconfigs.PBMailDataTypeConfSerializer.Read((userconfigs.PBMailDataTypeConf)(int)obj, protoReader);
			return (object)userconfigs.PBMailDataTypeConfSerializer.Read((userconfigs.PBMailDataTypeConf)0, protoReader);
		}
		internal static object _833(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// _833, _834 and _835 each cast to a different enum nested in the same PBMojoPriceConf
			// type. Each has its own serializer, so these casts are not interchangeable.
			if (obj != null) return (object)userconfigs.PBMojoPriceConfPBCurrencyCodeSerializer.Read((userconfigs.PBMojoPriceConf.PBCurrencyCode)(int)obj, protoReader);
			return (object)userconfigs.PBMojoPriceConfPBCurrencyCodeSerializer.Read((userconfigs.PBMojoPriceConf.PBCurrencyCode)0, protoReader);
		}
		internal static object _834(object obj, ProtoBuf.ProtoReader protoReader)
		{
			if (obj != null) return (object)userconfigs.PBMojoPriceConfPBPayMethodSerializer.Read((userconfigs.PBMojoPriceConf.PBPayMethod)(int)obj, protoReader);
			return (object)userconfigs.PBMojoPriceConfPBPayMethodSerializer.Read((userconfigs.PBMojoPriceConf.PBPayMethod)0, protoReader);
		}
		internal static object _835(object obj, ProtoBuf.ProtoReader protoReader)
		{
			if (obj != null) return (object)userconfigs.PBMojoPriceConfPBPaySubmethodSerializer.Read((userconfigs.PBMojoPriceConf.PBPaySubmethod)(int)obj, protoReader);
			return (object)userconfigs.PBMojoPriceConfPBPaySubmethodSerializer.Read((userconfigs.PBMojoPriceConf.PBPaySubmethod)0, protoReader);
		}
		internal static object _837(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Numbers 837 through 840 form a run of four consecutive routines, all in the view
			// namespace and all in block 6.
			if (obj != null) return (object)view.BattleRoundStateSerializer.Read((view.BattleRoundState)(int)obj, protoReader);
			return (object)view.BattleRoundStateSerializer.Read((view.BattleRoundState)0, protoReader);
		}
		internal static object _838(object obj, ProtoBuf.ProtoReader protoReader)
		{
			if (obj != null) return (object)view.BattleStateSerializer.Read((view.BattleState)(int)obj, protoReader);
			return (object)view.BattleStateSerializer.Read((view.BattleState)0, protoReader);
		}
		internal static object _839(object obj, ProtoBuf.ProtoReader protoReader)
		{
			if (obj != null) return (object)view.ForwardBattleGameEventTypeSerializer.Read((view.ForwardBattleGameEventType)(int)obj, protoReader);
			return (object)view.ForwardBattleGameEventTypeSerializer.Read((view.ForwardBattleGameEventType)0, protoReader);
		}
		internal static object _840(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 840 gives 840 / 128 = 6, remainder 72.
			if (obj != null) return (object)view.ForwardChampionRoundSerializer.Read((view.ForwardChampionRound)(int)obj, protoReader);
			return (object)view.ForwardChampionRoundSerializer.Read((view.ForwardChampionRound)0, protoReader);
		}
		internal static object _849(object obj, ProtoBuf.ProtoReader protoReader)
		{
			if (obj != null) return (object)view.PBStringExtraConfPBExtraL10nSerializer.Read((view.PBStringExtraConf.PBExtraL10n)(int)obj, protoReader);
			return (object)view.PBStringExtraConfPBExtraL10nSerializer.Read((view.PBStringExtraConf.PBExtraL10n)0, protoReader);
		}
		internal static object _852(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 852 is in block 6 (852 / 128 = 6, remainder 84).
			if (obj != null) return (object)view.PBViewAlliancePBAllianceTitleSerializer.Read((view.PBViewAlliance.PBAllianceTitle)(int)obj, protoReader);
			return (object)view.PBViewAlliancePBAllianceTitleSerializer.Read((view.PBViewAlliance.PBAllianceTitle)0, protoReader);
		}
		internal static object _855(object obj, ProtoBuf.ProtoReader protoReader)
		{
			if (obj != null) return (object)view.PBViewAllianceInstancePBAllianceInstanceStatusSerializer.Read((view.PBViewAllianceInstance.PBAllianceInstanceStatus)(int)obj, protoReader);
			return (object)view.PBViewAllianceInstancePBAllianceInstanceStatusSerializer.Read((view.PBViewAllianceInstance.PBAllianceInstanceStatus)0, protoReader);
		}
		internal static object _864(object obj, ProtoBuf.ProtoReader protoReader)
		{
			if (obj != null) return (object)view.PBViewAllianceSimpleAllianceWarStatusSerializer.Read((view.PBViewAllianceSimple.AllianceWarStatus)(int)obj, protoReader);
			return (object)view.PBViewAllianceSimpleAllianceWarStatusSerializer.Read((view.PBViewAllianceSimple.AllianceWarStatus)0, protoReader);
		}
		internal static object _875(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 875 gives 875 / 128 = 6, remainder 107, the highest block-6 number here.
			if (obj != null) return (object)view.PBViewBuildingPBProduceTypeSerializer.Read((view.PBViewBuilding.PBProduceType)(int)obj, protoReader);
			return (object)view.PBViewBuildingPBProduceTypeSerializer.Read((view.PBViewBuilding.PBProduceType)0, protoReader);
		}
		internal static object _915(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 915 gives 915 / 128 = 7, remainder 19, the first block-7 number in this set.
			if (obj != null) return (object)view.PBViewNotificationPBNotificationTypeSerializer.Read((view.PBViewNotification.PBNotificationType)(int)obj, protoReader);
			return (object)view.PBViewNotificationPBNotificationTypeSerializer.Read((view.PBViewNotification.PBNotificationType)0, protoReader);
		}
		internal static object _918(object obj, ProtoBuf.ProtoReader protoReader)
		{
			if (obj != null) return (object)view.PBViewPVPOpponentPBGrabProbSerializer.Read((view.PBViewPVPOpponent.PBGrabProb)(int)obj, protoReader);
			return (object)view.PBViewPVPOpponentPBGrabProbSerializer.Read((view.PBViewPVPOpponent.PBGrabProb)0, protoReader);
		}
		internal static object _925(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 925 is in block 7.
			if (obj != null) return (object)view.PBViewRedEnvelopForAlliancePBRedEnvelopForAllianceStatusTypeSerializer.Read((view.PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType)(int)obj, protoReader);
			return (object)view.PBViewRedEnvelopForAlliancePBRedEnvelopForAllianceStatusTypeSerializer.Read((view.PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType)0, protoReader);
		}
		internal static object _966(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 966 gives 966 / 128 = 7, remainder 70.
			if (obj != null) return (object)view.PBViewUserGuidePBGuideStatusSerializer.Read((view.PBViewUserGuide.PBGuideStatus)(int)obj, protoReader);
			return (object)view.PBViewUserGuidePBGuideStatusSerializer.Read((view.PBViewUserGuide.PBGuideStatus)0, protoReader);
		}
		internal static object _982(object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Number 982 is in block 7 and is the highest number handled in this file. It is still
			// below 1024, so Deserialize routes it rather than falling to the default.
			if (obj != null) return (object)view.PBViewUserSimpleUserSexSerializer.Read((view.PBViewUserSimple.UserSex)(int)obj, protoReader);
			return (object)view.PBViewUserSimpleUserSexSerializer.Read((view.PBViewUserSimple.UserSex)0, protoReader);
		}
		/// <summary>
		/// The enum readers that Deserialize0 and Deserialize4 call on the model itself: each hands on to the
		/// numbered routine above.
		/// </summary>
		private object Read1(object obj, ProtoBuf.ProtoReader protoReader) { return _1(obj, protoReader); }
		/// <summary>
		/// Like Read1, this wrapper is an instance method rather than a static one; it adds nothing
		/// beyond forwarding its two arguments.
		/// </summary>
		private object Read35(object obj, ProtoBuf.ProtoReader protoReader) { return _35(obj, protoReader); }
		private object Read37(object obj, ProtoBuf.ProtoReader protoReader) { return _37(obj, protoReader); }
		private object Read38(object obj, ProtoBuf.ProtoReader protoReader) { return _38(obj, protoReader); }
		private object Read41(object obj, ProtoBuf.ProtoReader protoReader) { return _41(obj, protoReader); }
		/// <summary>
		/// This wrapper and the next are named after group 4, matching 581 / 128 = 591 / 128 = 4,
		/// while the block-0 wrappers above use the ReadN form.
		/// </summary>
		private object Deserialize4_581(object obj, ProtoBuf.ProtoReader protoReader) { return _581(obj, protoReader); }
		private object Deserialize4_591(object obj, ProtoBuf.ProtoReader protoReader) { return _591(obj, protoReader); }

		/// <summary>
		/// Routes a type number to the group method for its block of 128 numbers, so the group is
		/// key / 128. Example: key 581 gives 581 / 128 = 4, so Deserialize4 handles it; key 982
		/// gives 7. Only groups 0 to 7 exist, covering numbers 0 to 1023; anything from 1024 up
		/// returns null without reading.
		/// </summary>
		protected override object Deserialize(int key, object obj, ProtoBuf.ProtoReader protoReader)
		{
			// Integer division truncates toward zero, so a negative key from -127 to -1 also lands
			// in case 0 and is passed to Deserialize0 unchanged; numbers of -128 and below fall to
			// the default and return null.
			switch (key / 128)
			{
			// Numbers 0 to 127 reach this case, for example 1, 35, 37, 38 and 41 from this file.
			case 0:
				return Deserialize0(key, obj, protoReader);
			// Numbers 128 to 255 reach this case, for example 129, 198 and 242.
			case 1:
				return Deserialize1(key, obj, protoReader);
			// Numbers 256 to 383 reach this case, for example 308, 343 and 360.
			case 2:
				return Deserialize2(key, obj, protoReader);
			// Numbers 384 to 511 reach this case, for example 403.
			case 3:
				return Deserialize3(key, obj, protoReader);
			// Numbers 512 to 639 reach this case, for example 581 and 591.
			case 4:
				return Deserialize4(key, obj, protoReader);
			// Numbers 640 to 767 reach this case, for example 654, 708 and 711.
			case 5:
				return Deserialize5(key, obj, protoReader);
			// Numbers 768 to 895 reach this case, for example 821 through 875.
			case 6:
				return Deserialize6(key, obj, protoReader);
			// Numbers 896 to 1023 reach this case, for example 915 through 982.
			case 7:
				return Deserialize7(key, obj, protoReader);
			// Returning null here means the caller gets no value and the reader is left untouched,
			// because no group method is called.
			default:
				return null;
			}
		}
    }
}
