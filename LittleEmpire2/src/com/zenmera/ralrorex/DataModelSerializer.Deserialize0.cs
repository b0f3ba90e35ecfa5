/*
 * Maps an integer key to the protobuf-net reader for one message type, so a caller that already
 * holds the key can have an object read from a ProtoReader. Deserialize0 is a single switch. Each
 * case casts the incoming object to the exact type tied to that key and passes it, with the same
 * reader, to that type's static Read method. For a few keys it passes the object to one of this
 * class's own Read members instead. Whatever that reader returns is handed back unchanged, and a
 * key with no case yields null.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.zenmera.ralrorex;
using com.zenmera.ralrorexserver.proto.chat;

using rpc;


namespace com.zenmera.ralrorex
{
	public sealed partial class DataModelSerializer : TypeModel
	{
		/// <summary>
		/// The key and obj must agree. Each cast is evaluated as an argument before Read is called,
		/// so a non-null obj of another type throws InvalidCastException and nothing is read from
		/// protoReader. The protoReader is forwarded untouched, so the chosen reader continues from
		/// the reader's current position.
		/// </summary>
		public Object Deserialize0(int key, Object obj, ProtoReader protoReader)
		{
			// The cases form one unbroken run from 0 to 127. Any other value, including a negative
			// key, matches nothing and falls through to the null return. For example, key 3 casts
			// obj to PBChatBroadCastMessage.PBRequest and returns
			// PBChatBroadCastMessagePBRequestSerializer.Read of it.
			switch (key)
			{
                // The shown keys run in order of the full type name, compared without regard to
                // case. So the chat types come first, then config, then VALRORIO, then rpc. A type
                // slotted into that order takes its neighbour's key, and every later key moves up
                // by one.
                case 0:
                    // PBChatBaseMessage takes key 0 because, among the chat type names, "Ba" sorts
                    // before "Br". The serializer for a top-level type is that type's name with
                    // Serializer appended.
                    return com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage)obj, protoReader);
                case 1:
                    // Key 1 hands obj, still typed as Object, to this class's own Read1 rather
                    // than to a static serializer. No cast happens on this line, so a type
                    // mismatch is not caught here.
                    return this.Read1(obj, protoReader);
                case 2:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage)obj, protoReader);
                case 3:
                    // A nested type's serializer name joins the outer and inner names with no
                    // separator. PBChatBroadCastMessage.PBRequest becomes
                    // PBChatBroadCastMessagePBRequestSerializer. Most messages take three
                    // consecutive keys: the message, then PBRequest, then PBResponse, as with 2, 3
                    // and 4 here.
                    return com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage.PBRequest)obj, protoReader);
                case 4:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessagePBResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage.PBResponse)obj, protoReader);
                case 5:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatCommonRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatCommonRequest)obj, protoReader);
                case 6:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatCommonResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatCommonResponse)obj, protoReader);
                case 7:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage)obj, protoReader);
                case 8:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBRequest)obj, protoReader);
                case 9:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessagePBResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBResponse)obj, protoReader);
                case 10:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage)obj, protoReader);
                case 11:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage.PBRequest)obj, protoReader);
                case 12:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessagePBResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage.PBResponse)obj, protoReader);
                case 13:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage)obj, protoReader);
                case 14:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage.PBRequest)obj, protoReader);
                case 15:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessagePBResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage.PBResponse)obj, protoReader);
                case 16:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage)obj, protoReader);
                case 17:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage.PBRequest)obj, protoReader);
                case 18:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessagePBResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage.PBResponse)obj, protoReader);
                case 19:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage)obj, protoReader);
                case 20:
                    // PBChatLoginMessage has a fourth nested type. PBLoginConf sorts before
                    // PBRequest ("L" before "R"), so it takes key 20 and pushes the request and
                    // response to 21 and 22. The message download group that follows therefore
                    // starts at 23 rather than 22.
                    return com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessagePBLoginConfSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBLoginConf)obj, protoReader);
                case 21:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBRequest)obj, protoReader);
                case 22:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessagePBResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBResponse)obj, protoReader);
                case 23:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage)obj, protoReader);
                case 24:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage.PBRequest)obj, protoReader);
                case 25:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessagePBResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage.PBResponse)obj, protoReader);
                case 26:
                    // PBChatSendMessage (26) precedes PBChatServerSendMessage (29) because "Sen"
                    // sorts before "Ser", since n comes before r.
                    return com.zenmera.ralrorexserver.proto.chat.PBChatSendMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage)obj, protoReader);
                case 27:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatSendMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage.PBRequest)obj, protoReader);
                case 28:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatSendMessagePBResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage.PBResponse)obj, protoReader);
                case 29:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage)obj, protoReader);
                case 30:
                    // PBChatServerSendMessage has only a PBRequest case and no PBResponse case
                    // here. Its group spans just 29 and 30, so PBChatSyncMessage begins at 31
                    // instead of 32.
                    return com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage.PBRequest)obj, protoReader);
                case 31:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage)obj, protoReader);
                case 32:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessagePBRequestSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage.PBRequest)obj, protoReader);
                case 33:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessagePBResponseSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage.PBResponse)obj, protoReader);
                case 34:
                    // PBChatViewMessage and the types nested in it fill keys 34 to 41, the longest
                    // chat group. Under the sort, MessagePair (36) comes before the PBMessage
                    // entries at 39 and 40 because "M" sorts before "P".
                    return com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage)obj, protoReader);
                case 35:
                    // Key 35 follows the same pattern as key 1: obj goes uncast to this class's
                    // Read35. The key sits between PBChatViewMessage at 34 and its MessagePair at
                    // 36.
                    return this.Read35(obj, protoReader);
                case 36:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatViewMessageMessagePairSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair)obj, protoReader);
                case 37:
                    // Keys 37 and 38 are another pair routed to this class's own members, Read37
                    // and Read38. They fall between MessagePair at 36 and PBMessage at 39.
                    return this.Read37(obj, protoReader);
                case 38:
                    return this.Read38(obj, protoReader);
                case 39:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatViewMessagePBMessageSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage)obj, protoReader);
                case 40:
                    return com.zenmera.ralrorexserver.proto.chat.PBChatViewMessagePBMessageContentSerializer.Read((com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent)obj, protoReader);
                case 41:
                    // Key 41 goes to Read41 and is the last chat key. It comes after
                    // PBMessageContent at 40, and the config namespace starts at 42.
                    return this.Read41(obj, protoReader);
                case 42:
                    // Chat types, whose full names begin "com.", come before "config." because the
                    // third letters compare m before n. That is why this lone config type sits at
                    // 42, right after the chat block.
                    return config.PBNewerTaskPatternConfSerializer.Read((config.PBNewerTaskPatternConf)obj, protoReader);
                case 43:
					// The case-insensitive compare is what places "VALRORIO" (43) between "config"
					// and "rpc". Under an ordinal, case-sensitive compare, the uppercase V would
					// sort ahead of both lowercase names and shift every key from 0 to 43.
					return VALRORIO.Data.PlaybackDataSerializer.Read((VALRORIO.Data.PlaybackData)obj, protoReader);
                case 44:
					// ActivityParams takes a single key with no request or response cases, and it
					// leads the rpc block because "A" sorts before "P". Every rpc message group
					// after it therefore starts one key later than it would without it.
					return rpc.ActivityParamsSerializer.Read((rpc.ActivityParams)obj, protoReader);
                case 45:
                    // From here the rpc groups are message, PBRequest and PBResponse at n, n+1 and
                    // n+2. For example, PBAgreeInviteMessage takes 45 to 47, so
                    // PBAllianceAllowRequestMessage starts at 48.
                    return rpc.PBAgreeInviteMessageSerializer.Read((rpc.PBAgreeInviteMessage)obj, protoReader);
                case 46:
                    return rpc.PBAgreeInviteMessagePBRequestSerializer.Read((rpc.PBAgreeInviteMessage.PBRequest)obj, protoReader);
                case 47:
                    return rpc.PBAgreeInviteMessagePBResponseSerializer.Read((rpc.PBAgreeInviteMessage.PBResponse)obj, protoReader);
                case 48:
                    return rpc.PBAllianceAllowRequestMessageSerializer.Read((rpc.PBAllianceAllowRequestMessage)obj, protoReader);
                case 49:
                    return rpc.PBAllianceAllowRequestMessagePBRequestSerializer.Read((rpc.PBAllianceAllowRequestMessage.PBRequest)obj, protoReader);
                case 50:
                    return rpc.PBAllianceAllowRequestMessagePBResponseSerializer.Read((rpc.PBAllianceAllowRequestMessage.PBResponse)obj, protoReader);
                case 51:
                    return rpc.PBAllianceBossFightMessageSerializer.Read((rpc.PBAllianceBossFightMessage)obj, protoReader);
                case 52:
                    return rpc.PBAllianceBossFightMessagePBRequestSerializer.Read((rpc.PBAllianceBossFightMessage.PBRequest)obj, protoReader);
                case 53:
                    return rpc.PBAllianceBossFightMessagePBResponseSerializer.Read((rpc.PBAllianceBossFightMessage.PBResponse)obj, protoReader);
                case 54:
                    return rpc.PBAllianceBossPrepareMessageSerializer.Read((rpc.PBAllianceBossPrepareMessage)obj, protoReader);
                case 55:
                    return rpc.PBAllianceBossPrepareMessagePBRequestSerializer.Read((rpc.PBAllianceBossPrepareMessage.PBRequest)obj, protoReader);
                case 56:
                    return rpc.PBAllianceBossPrepareMessagePBResponseSerializer.Read((rpc.PBAllianceBossPrepareMessage.PBResponse)obj, protoReader);
                case 57:
                    return rpc.PBAllianceBossRankMessageSerializer.Read((rpc.PBAllianceBossRankMessage)obj, protoReader);
                case 58:
                    return rpc.PBAllianceBossRankMessagePBRequestSerializer.Read((rpc.PBAllianceBossRankMessage.PBRequest)obj, protoReader);
                case 59:
                    return rpc.PBAllianceBossRankMessagePBResponseSerializer.Read((rpc.PBAllianceBossRankMessage.PBResponse)obj, protoReader);
                case 60:
                    return rpc.PBAllianceBossRefreshMessageSerializer.Read((rpc.PBAllianceBossRefreshMessage)obj, protoReader);
                case 61:
                    return rpc.PBAllianceBossRefreshMessagePBRequestSerializer.Read((rpc.PBAllianceBossRefreshMessage.PBRequest)obj, protoReader);
                case 62:
                    return rpc.PBAllianceBossRefreshMessagePBResponseSerializer.Read((rpc.PBAllianceBossRefreshMessage.PBResponse)obj, protoReader);
                case 63:
                    return rpc.PBAllianceBossReplayMessageSerializer.Read((rpc.PBAllianceBossReplayMessage)obj, protoReader);
                case 64:
                    return rpc.PBAllianceBossReplayMessagePBRequestSerializer.Read((rpc.PBAllianceBossReplayMessage.PBRequest)obj, protoReader);
                case 65:
                    return rpc.PBAllianceBossReplayMessagePBResponseSerializer.Read((rpc.PBAllianceBossReplayMessage.PBResponse)obj, protoReader);
                case 66:
                    // PBAllianceCancelRequestJoinMessage (66) comes before
                    // PBAllianceChangeAllianceChiefMessage (69) because "Ca" sorts before "Ch".
                    return rpc.PBAllianceCancelRequestJoinMessageSerializer.Read((rpc.PBAllianceCancelRequestJoinMessage)obj, protoReader);
                case 67:
                    return rpc.PBAllianceCancelRequestJoinMessagePBRequestSerializer.Read((rpc.PBAllianceCancelRequestJoinMessage.PBRequest)obj, protoReader);
                case 68:
                    return rpc.PBAllianceCancelRequestJoinMessagePBResponseSerializer.Read((rpc.PBAllianceCancelRequestJoinMessage.PBResponse)obj, protoReader);
                case 69:
                    return rpc.PBAllianceChangeAllianceChiefMessageSerializer.Read((rpc.PBAllianceChangeAllianceChiefMessage)obj, protoReader);
                case 70:
                    return rpc.PBAllianceChangeAllianceChiefMessagePBRequestSerializer.Read((rpc.PBAllianceChangeAllianceChiefMessage.PBRequest)obj, protoReader);
                case 71:
                    return rpc.PBAllianceChangeAllianceChiefMessagePBResponseSerializer.Read((rpc.PBAllianceChangeAllianceChiefMessage.PBResponse)obj, protoReader);
                case 72:
                    return rpc.PBAllianceChangeIconMessageSerializer.Read((rpc.PBAllianceChangeIconMessage)obj, protoReader);
                case 73:
                    return rpc.PBAllianceChangeIconMessagePBRequestSerializer.Read((rpc.PBAllianceChangeIconMessage.PBRequest)obj, protoReader);
                case 74:
                    return rpc.PBAllianceChangeIconMessagePBResponseSerializer.Read((rpc.PBAllianceChangeIconMessage.PBResponse)obj, protoReader);
                case 75:
                    return rpc.PBAllianceContributeMessageSerializer.Read((rpc.PBAllianceContributeMessage)obj, protoReader);
                case 76:
                    return rpc.PBAllianceContributeMessagePBRequestSerializer.Read((rpc.PBAllianceContributeMessage.PBRequest)obj, protoReader);
                case 77:
                    return rpc.PBAllianceContributeMessagePBResponseSerializer.Read((rpc.PBAllianceContributeMessage.PBResponse)obj, protoReader);
                case 78:
                    // PBAllianceContributeResourceMessage follows PBAllianceContributeMessage (75
                    // to 77). The names first differ at "M" versus "R", and M sorts first.
                    return rpc.PBAllianceContributeResourceMessageSerializer.Read((rpc.PBAllianceContributeResourceMessage)obj, protoReader);
                case 79:
                    return rpc.PBAllianceContributeResourceMessagePBRequestSerializer.Read((rpc.PBAllianceContributeResourceMessage.PBRequest)obj, protoReader);
                case 80:
                    return rpc.PBAllianceContributeResourceMessagePBResponseSerializer.Read((rpc.PBAllianceContributeResourceMessage.PBResponse)obj, protoReader);
                case 81:
                    return rpc.PBAllianceCreateMessageSerializer.Read((rpc.PBAllianceCreateMessage)obj, protoReader);
                case 82:
                    return rpc.PBAllianceCreateMessagePBRequestSerializer.Read((rpc.PBAllianceCreateMessage.PBRequest)obj, protoReader);
                case 83:
                    return rpc.PBAllianceCreateMessagePBResponseSerializer.Read((rpc.PBAllianceCreateMessage.PBResponse)obj, protoReader);
                case 84:
                    return rpc.PBAllianceDemotionMessageSerializer.Read((rpc.PBAllianceDemotionMessage)obj, protoReader);
                case 85:
                    return rpc.PBAllianceDemotionMessagePBRequestSerializer.Read((rpc.PBAllianceDemotionMessage.PBRequest)obj, protoReader);
                case 86:
                    return rpc.PBAllianceDemotionMessagePBResponseSerializer.Read((rpc.PBAllianceDemotionMessage.PBResponse)obj, protoReader);
                case 87:
                    return rpc.PBAllianceDenyRequestMessageSerializer.Read((rpc.PBAllianceDenyRequestMessage)obj, protoReader);
                case 88:
                    return rpc.PBAllianceDenyRequestMessagePBRequestSerializer.Read((rpc.PBAllianceDenyRequestMessage.PBRequest)obj, protoReader);
                case 89:
                    return rpc.PBAllianceDenyRequestMessagePBResponseSerializer.Read((rpc.PBAllianceDenyRequestMessage.PBResponse)obj, protoReader);
                case 90:
                    return rpc.PBAllianceDismissMessageSerializer.Read((rpc.PBAllianceDismissMessage)obj, protoReader);
                case 91:
                    return rpc.PBAllianceDismissMessagePBRequestSerializer.Read((rpc.PBAllianceDismissMessage.PBRequest)obj, protoReader);
                case 92:
                    return rpc.PBAllianceDismissMessagePBResponseSerializer.Read((rpc.PBAllianceDismissMessage.PBResponse)obj, protoReader);
                case 93:
                    return rpc.PBAllianceFetchDetailMessageSerializer.Read((rpc.PBAllianceFetchDetailMessage)obj, protoReader);
                case 94:
                    return rpc.PBAllianceFetchDetailMessagePBRequestSerializer.Read((rpc.PBAllianceFetchDetailMessage.PBRequest)obj, protoReader);
                case 95:
                    return rpc.PBAllianceFetchDetailMessagePBResponseSerializer.Read((rpc.PBAllianceFetchDetailMessage.PBResponse)obj, protoReader);
                case 96:
                    return rpc.PBAllianceGetApplicantsMessageSerializer.Read((rpc.PBAllianceGetApplicantsMessage)obj, protoReader);
                case 97:
                    return rpc.PBAllianceGetApplicantsMessagePBRequestSerializer.Read((rpc.PBAllianceGetApplicantsMessage.PBRequest)obj, protoReader);
                case 98:
                    return rpc.PBAllianceGetApplicantsMessagePBResponseSerializer.Read((rpc.PBAllianceGetApplicantsMessage.PBResponse)obj, protoReader);
                case 99:
                    return rpc.PBAllianceGetDailyRewardMessageSerializer.Read((rpc.PBAllianceGetDailyRewardMessage)obj, protoReader);
                case 100:
                    return rpc.PBAllianceGetDailyRewardMessagePBRequestSerializer.Read((rpc.PBAllianceGetDailyRewardMessage.PBRequest)obj, protoReader);
                case 101:
                    return rpc.PBAllianceGetDailyRewardMessagePBResponseSerializer.Read((rpc.PBAllianceGetDailyRewardMessage.PBResponse)obj, protoReader);
                case 102:
                    return rpc.PBAllianceGetInstanceListMessageSerializer.Read((rpc.PBAllianceGetInstanceListMessage)obj, protoReader);
                case 103:
                    return rpc.PBAllianceGetInstanceListMessagePBRequestSerializer.Read((rpc.PBAllianceGetInstanceListMessage.PBRequest)obj, protoReader);
                case 104:
                    return rpc.PBAllianceGetInstanceListMessagePBResponseSerializer.Read((rpc.PBAllianceGetInstanceListMessage.PBResponse)obj, protoReader);
                case 105:
                    return rpc.PBAllianceGetMailsMessageSerializer.Read((rpc.PBAllianceGetMailsMessage)obj, protoReader);
                case 106:
                    return rpc.PBAllianceGetMailsMessagePBRequestSerializer.Read((rpc.PBAllianceGetMailsMessage.PBRequest)obj, protoReader);
                case 107:
                    return rpc.PBAllianceGetMailsMessagePBResponseSerializer.Read((rpc.PBAllianceGetMailsMessage.PBResponse)obj, protoReader);
                case 108:
                    return rpc.PBAllianceGetMemberPowerMessageSerializer.Read((rpc.PBAllianceGetMemberPowerMessage)obj, protoReader);
                case 109:
                    return rpc.PBAllianceGetMemberPowerMessagePBRequestSerializer.Read((rpc.PBAllianceGetMemberPowerMessage.PBRequest)obj, protoReader);
                case 110:
                    return rpc.PBAllianceGetMemberPowerMessagePBResponseSerializer.Read((rpc.PBAllianceGetMemberPowerMessage.PBResponse)obj, protoReader);
                case 111:
                    // PBAllianceGetMessage lands at 111, after PBAllianceGetMemberPowerMessage
                    // (108), because "Mem" sorts before "Mes".
                    return rpc.PBAllianceGetMessageSerializer.Read((rpc.PBAllianceGetMessage)obj, protoReader);
                case 112:
                    return rpc.PBAllianceGetMessagePBRequestSerializer.Read((rpc.PBAllianceGetMessage.PBRequest)obj, protoReader);
                case 113:
                    return rpc.PBAllianceGetMessagePBResponseSerializer.Read((rpc.PBAllianceGetMessage.PBResponse)obj, protoReader);
                case 114:
                    return rpc.PBAllianceGetRankMessageSerializer.Read((rpc.PBAllianceGetRankMessage)obj, protoReader);
                case 115:
                    return rpc.PBAllianceGetRankMessagePBRequestSerializer.Read((rpc.PBAllianceGetRankMessage.PBRequest)obj, protoReader);
                case 116:
                    return rpc.PBAllianceGetRankMessagePBResponseSerializer.Read((rpc.PBAllianceGetRankMessage.PBResponse)obj, protoReader);
                case 117:
                    // The InstanceDrop types carry no "Message" suffix but still nest PBRequest
                    // and PBResponse. AppDetail (117) precedes Apply (120) because d sorts before
                    // l when case is ignored. Dist (123) follows both.
                    return rpc.PBAllianceInstanceDropAppDetailSerializer.Read((rpc.PBAllianceInstanceDropAppDetail)obj, protoReader);
                case 118:
                    return rpc.PBAllianceInstanceDropAppDetailPBRequestSerializer.Read((rpc.PBAllianceInstanceDropAppDetail.PBRequest)obj, protoReader);
                case 119:
                    return rpc.PBAllianceInstanceDropAppDetailPBResponseSerializer.Read((rpc.PBAllianceInstanceDropAppDetail.PBResponse)obj, protoReader);
                case 120:
                    return rpc.PBAllianceInstanceDropApplySerializer.Read((rpc.PBAllianceInstanceDropApply)obj, protoReader);
                case 121:
                    return rpc.PBAllianceInstanceDropApplyPBRequestSerializer.Read((rpc.PBAllianceInstanceDropApply.PBRequest)obj, protoReader);
                case 122:
                    return rpc.PBAllianceInstanceDropApplyPBResponseSerializer.Read((rpc.PBAllianceInstanceDropApply.PBResponse)obj, protoReader);
                case 123:
                    return rpc.PBAllianceInstanceDropDistSerializer.Read((rpc.PBAllianceInstanceDropDist)obj, protoReader);
                case 124:
                    return rpc.PBAllianceInstanceDropDistPBRequestSerializer.Read((rpc.PBAllianceInstanceDropDist.PBRequest)obj, protoReader);
                case 125:
                    return rpc.PBAllianceInstanceDropDistPBResponseSerializer.Read((rpc.PBAllianceInstanceDropDist.PBResponse)obj, protoReader);
                case 126:
                    // Key 127 is the highest case in this method. Any larger key skips every
                    // serializer and reaches the null return.
                    return rpc.PBAllianceInstanceFightSerializer.Read((rpc.PBAllianceInstanceFight)obj, protoReader);
                case 127:
                    return rpc.PBAllianceInstanceFightPBRequestSerializer.Read((rpc.PBAllianceInstanceFight.PBRequest)obj, protoReader);
            }
            // This line is reached only when no case matches, since every case returns. The reader
            // is left where it was, and obj is not returned, so a caller that passed an existing
            // instance with an unmatched key gets null back rather than that instance.
            return null;
        }
    }
}
