/*
 * Writes protocol objects through a protobuf-net type model by integer key. Serialize0 maps each
 * key to one concrete type, casts obj to that type, and passes it with the caller's ProtoWriter to
 * that type's own static serializer class. Keys 0 to 41 cover the chat types, 42 to 44 three
 * standalone types, and 45 to 127 rpc alliance and invite messages, each message followed directly
 * by its nested types. The method keeps no state and returns nothing, so anything written around
 * the payload is up to the caller. Within each namespace the types run in alphabetical order of
 * name, with nested types placed after their parent.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.zenmera.ralrorexserver.proto.chat;
using config;
using VALRORIO.Data;
using rpc;

namespace com.zenmera.ralrorex
{
    public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes obj using the writer selected by key, which must be an index from 0 to 127 that
        /// matches obj's runtime type. For example, 46 expects an
        /// rpc.PBAgreeInviteMessage.PBRequest and 1 expects a boxed PBChatBaseMessage.Action. Apart
        /// from the one Write call it selects, this method writes nothing to protoWriter.
        /// </summary>
        public void Serialize0(int key, object obj, ProtoWriter protoWriter)
        {
           	// There is no default branch, so a key below 0 or above 127 matches no case and the
           	// method returns normally without casting obj or touching protoWriter. Every case body
           	// needs its braces because all sections of a switch share one declaration space and
           	// each section declares a local named msgBody. Without the braces, the repeated
           	// declarations would be a compile error.
           	switch (key)
           	{
				// Keys 0 and 1 pair PBChatBaseMessage with its nested Action enum. They do not
				// follow the request and response slots that most later types use, so the
				// three-key layout starts only at key 2.
				case 0:
				{
					// For reference types the cast is the only check. An obj of an unrelated type
					// throws InvalidCastException here, before the writer is called, so a
					// mismatched key and object never reach a serializer. A null obj passes the
					// cast and is handed on as null.
					PBChatBaseMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage) obj;
					PBChatBaseMessageSerializer.Write(msgBody, protoWriter);
				}
				// C# forbids falling from one switch section into the next, so each key runs
				// exactly one cast and one Write before leaving the switch.
				break;
				
				case 1:
				{
					// Enum values arrive boxed, so obj is first unboxed to int and then converted
					// to Action. The int step accepts either a boxed int or a boxed enum whose
					// underlying type is int. A boxed value of another size, such as a long,
					// throws InvalidCastException, and a null obj throws NullReferenceException at
					// the unbox.
					PBChatBaseMessage.Action msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage.Action) (int) obj;
					PBChatBaseMessageActionSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 2:
				{
					// From here most chat types use three keys each: the message, then its
					// PBRequest, then its PBResponse. PBChatBroadCastMessage therefore takes 2, 3
					// and 4.
					PBChatBroadCastMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage) obj;
					PBChatBroadCastMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 3:
				{
					PBChatBroadCastMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage.PBRequest) obj;
					PBChatBroadCastMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 4:
				{
					PBChatBroadCastMessage.PBResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatBroadCastMessage.PBResponse) obj;
					PBChatBroadCastMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 5:
				{
					// PBChatCommonRequest and PBChatCommonResponse are separate top-level types,
					// not nested ones, so each takes a single key, 5 and 6, and the next three-key
					// group begins at 7.
					PBChatCommonRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatCommonRequest) obj;
					PBChatCommonRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 6:
				{
					PBChatCommonResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatCommonResponse) obj;
					PBChatCommonResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 7:
				{
					PBChatEnterChatMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage) obj;
					PBChatEnterChatMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 8:
				{
					// The enter, exit, increment and list-sessions messages keep the three-key
					// layout at 7 to 9, 10 to 12, 13 to 15 and 16 to 18. Key 8, for instance, can
					// only carry an enter request and never its response.
					PBChatEnterChatMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBRequest) obj;
					PBChatEnterChatMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 9:
				{
					PBChatEnterChatMessage.PBResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage.PBResponse) obj;
					PBChatEnterChatMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 10:
				{
					PBChatExitChatMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage) obj;
					PBChatExitChatMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 11:
				{
					PBChatExitChatMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage.PBRequest) obj;
					PBChatExitChatMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 12:
				{
					PBChatExitChatMessage.PBResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatExitChatMessage.PBResponse) obj;
					PBChatExitChatMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 13:
				{
					PBChatIncrementMsgNumMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage) obj;
					PBChatIncrementMsgNumMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 14:
				{
					PBChatIncrementMsgNumMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage.PBRequest) obj;
					PBChatIncrementMsgNumMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 15:
				{
					PBChatIncrementMsgNumMessage.PBResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatIncrementMsgNumMessage.PBResponse) obj;
					PBChatIncrementMsgNumMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 16:
				{
					PBChatListServerSessionsMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage) obj;
					PBChatListServerSessionsMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 17:
				{
					PBChatListServerSessionsMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage.PBRequest) obj;
					PBChatListServerSessionsMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 18:
				{
					PBChatListServerSessionsMessage.PBResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatListServerSessionsMessage.PBResponse) obj;
					PBChatListServerSessionsMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 19:
				{
					// PBChatLoginMessage spans four keys, 19 to 22, because it has three nested
					// types. PBLoginConf sorts before PBRequest, so it sits at 20 and pushes the
					// request and response to 21 and 22.
					PBChatLoginMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage) obj;
					PBChatLoginMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 20:
				{
					PBChatLoginMessage.PBLoginConf msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBLoginConf) obj;
					PBChatLoginMessagePBLoginConfSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 21:
				{
					PBChatLoginMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBRequest) obj;
					PBChatLoginMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 22:
				{
					PBChatLoginMessage.PBResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatLoginMessage.PBResponse) obj;
					PBChatLoginMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 23:
				{
					PBChatMessageDownloadMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage) obj;
					// The message download type takes 23 to 25 and the send type takes 26 to 28,
					// both as full three-key groups.
					PBChatMessageDownloadMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 24:
				{
					PBChatMessageDownloadMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage.PBRequest) obj;
					PBChatMessageDownloadMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 25:
				{
					PBChatMessageDownloadMessage.PBResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage.PBResponse) obj;
					PBChatMessageDownloadMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 26:
				{
					PBChatSendMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage) obj;
					PBChatSendMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 27:
				{
					PBChatSendMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage.PBRequest) obj;
					PBChatSendMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 28:
				{
					PBChatSendMessage.PBResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage.PBResponse) obj;
					PBChatSendMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 29:
				{
					// PBChatServerSendMessage has only two keys, 29 for the message and 30 for its
					// PBRequest. No response case exists for it here, so key 31 moves straight on
					// to the sync message.
					PBChatServerSendMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage) obj;
					PBChatServerSendMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 30:
				{
					PBChatServerSendMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage.PBRequest) obj;
					PBChatServerSendMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 31:
				{
					// PBChatSyncMessage returns to the three-key layout at 31, 32 and 33.
					PBChatSyncMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage) obj;
					PBChatSyncMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 32:
				{
					PBChatSyncMessage.PBRequest msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage.PBRequest) obj;
					PBChatSyncMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 33:
				{
					PBChatSyncMessage.PBResponse msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage.PBResponse) obj;
					PBChatSyncMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 34:
				{
					// PBChatViewMessage occupies eight keys, 34 to 41: the message itself and
					// seven nested types in alphabetical order. Keys 35, 37, 38 and 41 are enums
					// and use the same unboxing cast as key 1. Keys 36, 39 and 40 are classes and
					// use a plain reference cast.
					PBChatViewMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage) obj;
					PBChatViewMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 35:
				{
					// As with key 1, obj must be a boxed int or a boxed int-based enum. A null obj
					// fails at the unbox rather than inside the serializer.
					PBChatViewMessage.ChatGameEventType msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.ChatGameEventType) (int) obj;
					PBChatViewMessageChatGameEventTypeSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 36:
				{
					PBChatViewMessage.MessagePair msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair) obj;
					PBChatViewMessageMessagePairSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 37:
				{
					PBChatViewMessage.MessagePairKey msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePairKey) (int) obj;
					PBChatViewMessageMessagePairKeySerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 38:
				{
					PBChatViewMessage.MessageType msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessageType) (int) obj;
					PBChatViewMessageMessageTypeSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 39:
				{
					// PBMessage and PBMessageContent sit at 39 and 40 because their names sort
					// between MessageType and RoomType.
					PBChatViewMessage.PBMessage msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage) obj;
					PBChatViewMessagePBMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 40:
				{
					PBChatViewMessage.PBMessageContent msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent) obj;
					PBChatViewMessagePBMessageContentSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 41:
				{
					// RoomType at 41 is the last chat key, and the key after it leaves the chat
					// namespace.
					PBChatViewMessage.RoomType msgBody = (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType) (int) obj;
					PBChatViewMessageRoomTypeSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				// Indices 42 to 44 are standalone types from the config, VALRORIO.Data and rpc
				// namespaces. None of them has a nested request or response, so each takes exactly
				// one slot.
				case 42:
				{
					PBNewerTaskPatternConf msgBody = (config.PBNewerTaskPatternConf) obj;
					PBNewerTaskPatternConfSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 43:
				{
					PlaybackData msgBody = (VALRORIO.Data.PlaybackData) obj;
					PlaybackDataSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 44:
				{
					// ActivityParams sorts before PBAgreeInviteMessage within rpc, so it takes 44,
					// just ahead of the rpc three-key groups.
					ActivityParams msgBody = (rpc.ActivityParams) obj;
					ActivityParamsSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 45:
				{
					// From 45 to 127 every rpc message uses the three-key layout with no gaps.
					// Counting messages from zero as n, the message is at 45 + 3n, its PBRequest
					// at 46 + 3n and its PBResponse at 47 + 3n. PBAgreeInviteMessage is n = 0 and
					// takes 45, 46 and 47.
					PBAgreeInviteMessage msgBody = (rpc.PBAgreeInviteMessage) obj;
					PBAgreeInviteMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 46:
				{
					// Request and response keys cast to the nested type, not to the outer message.
					// Passing a PBAgreeInviteMessage with key 46 therefore fails the cast unless
					// that object's type converts to PBAgreeInviteMessage.PBRequest.
					PBAgreeInviteMessage.PBRequest msgBody = (rpc.PBAgreeInviteMessage.PBRequest) obj;
					PBAgreeInviteMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 47:
				{
					PBAgreeInviteMessage.PBResponse msgBody = (rpc.PBAgreeInviteMessage.PBResponse) obj;
					PBAgreeInviteMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 48:
				{
					PBAllianceAllowRequestMessage msgBody = (rpc.PBAllianceAllowRequestMessage) obj;
					PBAllianceAllowRequestMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 49:
				{
					PBAllianceAllowRequestMessage.PBRequest msgBody = (rpc.PBAllianceAllowRequestMessage.PBRequest) obj;
					// Each nested serializer's name joins the outer and nested type names, for
					// example PBAllianceAllowRequestMessage plus PBRequest. In every case the cast
					// type and the serializer name refer to the same type, and a new case has to
					// keep them matched.
					PBAllianceAllowRequestMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 50:
				{
					PBAllianceAllowRequestMessage.PBResponse msgBody = (rpc.PBAllianceAllowRequestMessage.PBResponse) obj;
					PBAllianceAllowRequestMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 51:
				{
					PBAllianceBossFightMessage msgBody = (rpc.PBAllianceBossFightMessage) obj;
					PBAllianceBossFightMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 52:
				{
					PBAllianceBossFightMessage.PBRequest msgBody = (rpc.PBAllianceBossFightMessage.PBRequest) obj;
					PBAllianceBossFightMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 53:
				{
					PBAllianceBossFightMessage.PBResponse msgBody = (rpc.PBAllianceBossFightMessage.PBResponse) obj;
					PBAllianceBossFightMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 54:
				{
					PBAllianceBossPrepareMessage msgBody = (rpc.PBAllianceBossPrepareMessage) obj;
					PBAllianceBossPrepareMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 55:
				{
					PBAllianceBossPrepareMessage.PBRequest msgBody = (rpc.PBAllianceBossPrepareMessage.PBRequest) obj;
					PBAllianceBossPrepareMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 56:
				{
					PBAllianceBossPrepareMessage.PBResponse msgBody = (rpc.PBAllianceBossPrepareMessage.PBResponse) obj;
					PBAllianceBossPrepareMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 57:
				{
					// PBAllianceBossRankMessage is n = 4, so 45 + 3 × 4 = 57 holds the message, 58
					// its request and 59 its response.
					PBAllianceBossRankMessage msgBody = (rpc.PBAllianceBossRankMessage) obj;
					PBAllianceBossRankMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 58:
				{
					PBAllianceBossRankMessage.PBRequest msgBody = (rpc.PBAllianceBossRankMessage.PBRequest) obj;
					PBAllianceBossRankMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 59:
				{
					PBAllianceBossRankMessage.PBResponse msgBody = (rpc.PBAllianceBossRankMessage.PBResponse) obj;
					PBAllianceBossRankMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 60:
				{
					PBAllianceBossRefreshMessage msgBody = (rpc.PBAllianceBossRefreshMessage) obj;
					PBAllianceBossRefreshMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 61:
				{
					PBAllianceBossRefreshMessage.PBRequest msgBody = (rpc.PBAllianceBossRefreshMessage.PBRequest) obj;
					PBAllianceBossRefreshMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 62:
				{
					PBAllianceBossRefreshMessage.PBResponse msgBody = (rpc.PBAllianceBossRefreshMessage.PBResponse) obj;
					PBAllianceBossRefreshMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 63:
				{
					PBAllianceBossReplayMessage msgBody = (rpc.PBAllianceBossReplayMessage) obj;
					PBAllianceBossReplayMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 64:
				{
					PBAllianceBossReplayMessage.PBRequest msgBody = (rpc.PBAllianceBossReplayMessage.PBRequest) obj;
					PBAllianceBossReplayMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 65:
				{
					PBAllianceBossReplayMessage.PBResponse msgBody = (rpc.PBAllianceBossReplayMessage.PBResponse) obj;
					PBAllianceBossReplayMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 66:
				{
					PBAllianceCancelRequestJoinMessage msgBody = (rpc.PBAllianceCancelRequestJoinMessage) obj;
					PBAllianceCancelRequestJoinMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 67:
				{
					// Worked lookup for key 67: 67 − 45 = 22, which is 7 × 3 + 1. So n = 7 is
					// PBAllianceCancelRequestJoinMessage, and remainder 1 selects its PBRequest,
					// which matches this case.
					PBAllianceCancelRequestJoinMessage.PBRequest msgBody = (rpc.PBAllianceCancelRequestJoinMessage.PBRequest) obj;
					PBAllianceCancelRequestJoinMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 68:
				{
					PBAllianceCancelRequestJoinMessage.PBResponse msgBody = (rpc.PBAllianceCancelRequestJoinMessage.PBResponse) obj;
					PBAllianceCancelRequestJoinMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 69:
				{
					PBAllianceChangeAllianceChiefMessage msgBody = (rpc.PBAllianceChangeAllianceChiefMessage) obj;
					PBAllianceChangeAllianceChiefMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 70:
				{
					PBAllianceChangeAllianceChiefMessage.PBRequest msgBody = (rpc.PBAllianceChangeAllianceChiefMessage.PBRequest) obj;
					PBAllianceChangeAllianceChiefMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 71:
				{
					PBAllianceChangeAllianceChiefMessage.PBResponse msgBody = (rpc.PBAllianceChangeAllianceChiefMessage.PBResponse) obj;
					PBAllianceChangeAllianceChiefMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 72:
				{
					PBAllianceChangeIconMessage msgBody = (rpc.PBAllianceChangeIconMessage) obj;
					// PBAllianceChangeIconMessage is n = 9, since 72 − 45 = 27 = 9 × 3 with
					// remainder 0.
					PBAllianceChangeIconMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 73:
				{
					PBAllianceChangeIconMessage.PBRequest msgBody = (rpc.PBAllianceChangeIconMessage.PBRequest) obj;
					PBAllianceChangeIconMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 74:
				{
					PBAllianceChangeIconMessage.PBResponse msgBody = (rpc.PBAllianceChangeIconMessage.PBResponse) obj;
					PBAllianceChangeIconMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 75:
				{
					PBAllianceContributeMessage msgBody = (rpc.PBAllianceContributeMessage) obj;
					PBAllianceContributeMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 76:
				{
					PBAllianceContributeMessage.PBRequest msgBody = (rpc.PBAllianceContributeMessage.PBRequest) obj;
					PBAllianceContributeMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 77:
				{
					PBAllianceContributeMessage.PBResponse msgBody = (rpc.PBAllianceContributeMessage.PBResponse) obj;
					PBAllianceContributeMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 78:
				{
					// PBAllianceContributeMessage sorts before PBAllianceContributeResourceMessage
					// because its name is a prefix of the longer one. The shorter name takes 75 to
					// 77 and the longer one 78 to 80.
					PBAllianceContributeResourceMessage msgBody = (rpc.PBAllianceContributeResourceMessage) obj;
					PBAllianceContributeResourceMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 79:
				{
					PBAllianceContributeResourceMessage.PBRequest msgBody = (rpc.PBAllianceContributeResourceMessage.PBRequest) obj;
					PBAllianceContributeResourceMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 80:
				{
					PBAllianceContributeResourceMessage.PBResponse msgBody = (rpc.PBAllianceContributeResourceMessage.PBResponse) obj;
					PBAllianceContributeResourceMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 81:
				{
					PBAllianceCreateMessage msgBody = (rpc.PBAllianceCreateMessage) obj;
					PBAllianceCreateMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 82:
				{
					PBAllianceCreateMessage.PBRequest msgBody = (rpc.PBAllianceCreateMessage.PBRequest) obj;
					PBAllianceCreateMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 83:
				{
					PBAllianceCreateMessage.PBResponse msgBody = (rpc.PBAllianceCreateMessage.PBResponse) obj;
					PBAllianceCreateMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 84:
				{
					PBAllianceDemotionMessage msgBody = (rpc.PBAllianceDemotionMessage) obj;
					PBAllianceDemotionMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 85:
				{
					// Key 85 is the demotion request: 85 − 45 = 40 = 13 × 3 + 1, which gives n =
					// 13 and remainder 1.
					PBAllianceDemotionMessage.PBRequest msgBody = (rpc.PBAllianceDemotionMessage.PBRequest) obj;
					PBAllianceDemotionMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 86:
				{
					PBAllianceDemotionMessage.PBResponse msgBody = (rpc.PBAllianceDemotionMessage.PBResponse) obj;
					PBAllianceDemotionMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 87:
				{
					PBAllianceDenyRequestMessage msgBody = (rpc.PBAllianceDenyRequestMessage) obj;
					PBAllianceDenyRequestMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 88:
				{
					PBAllianceDenyRequestMessage.PBRequest msgBody = (rpc.PBAllianceDenyRequestMessage.PBRequest) obj;
					PBAllianceDenyRequestMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 89:
				{
					PBAllianceDenyRequestMessage.PBResponse msgBody = (rpc.PBAllianceDenyRequestMessage.PBResponse) obj;
					PBAllianceDenyRequestMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 90:
				{
					// Key 90 is n = 15, since 90 − 45 = 45 = 15 × 3 with remainder 0. Across 45 to
					// 127, remainder 0 always marks the outer message, 1 a PBRequest and 2 a
					// PBResponse.
					PBAllianceDismissMessage msgBody = (rpc.PBAllianceDismissMessage) obj;
					PBAllianceDismissMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 91:
				{
					PBAllianceDismissMessage.PBRequest msgBody = (rpc.PBAllianceDismissMessage.PBRequest) obj;
					PBAllianceDismissMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 92:
				{
					PBAllianceDismissMessage.PBResponse msgBody = (rpc.PBAllianceDismissMessage.PBResponse) obj;
					PBAllianceDismissMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 93:
				{
					PBAllianceFetchDetailMessage msgBody = (rpc.PBAllianceFetchDetailMessage) obj;
					PBAllianceFetchDetailMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 94:
				{
					// Key 94 gives 94 − 45 = 49 = 16 × 3 + 1, so it is the request of
					// PBAllianceFetchDetailMessage, whose message sits at 93.
					PBAllianceFetchDetailMessage.PBRequest msgBody = (rpc.PBAllianceFetchDetailMessage.PBRequest) obj;
					PBAllianceFetchDetailMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 95:
				{
					PBAllianceFetchDetailMessage.PBResponse msgBody = (rpc.PBAllianceFetchDetailMessage.PBResponse) obj;
					PBAllianceFetchDetailMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 96:
				{
					PBAllianceGetApplicantsMessage msgBody = (rpc.PBAllianceGetApplicantsMessage) obj;
					PBAllianceGetApplicantsMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 97:
				{
					PBAllianceGetApplicantsMessage.PBRequest msgBody = (rpc.PBAllianceGetApplicantsMessage.PBRequest) obj;
					PBAllianceGetApplicantsMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 98:
				{
					PBAllianceGetApplicantsMessage.PBResponse msgBody = (rpc.PBAllianceGetApplicantsMessage.PBResponse) obj;
					PBAllianceGetApplicantsMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 99:
				{
					PBAllianceGetDailyRewardMessage msgBody = (rpc.PBAllianceGetDailyRewardMessage) obj;
					PBAllianceGetDailyRewardMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 100:
				{
					// Key 100 gives 100 − 45 = 55 = 18 × 3 + 1, so it is the request of
					// PBAllianceGetDailyRewardMessage, the message at 99.
					PBAllianceGetDailyRewardMessage.PBRequest msgBody = (rpc.PBAllianceGetDailyRewardMessage.PBRequest) obj;
					PBAllianceGetDailyRewardMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 101:
				{
					PBAllianceGetDailyRewardMessage.PBResponse msgBody = (rpc.PBAllianceGetDailyRewardMessage.PBResponse) obj;
					PBAllianceGetDailyRewardMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 102:
				{
					PBAllianceGetInstanceListMessage msgBody = (rpc.PBAllianceGetInstanceListMessage) obj;
					PBAllianceGetInstanceListMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 103:
				{
					PBAllianceGetInstanceListMessage.PBRequest msgBody = (rpc.PBAllianceGetInstanceListMessage.PBRequest) obj;
					PBAllianceGetInstanceListMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 104:
				{
					PBAllianceGetInstanceListMessage.PBResponse msgBody = (rpc.PBAllianceGetInstanceListMessage.PBResponse) obj;
					PBAllianceGetInstanceListMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 105:
				{
					// The run from 45 has no gaps, so the key of any entry equals 45 plus three
					// times the number of rpc messages before it. PBAllianceGetMailsMessage sits
					// at 105 because twenty messages precede it.
					PBAllianceGetMailsMessage msgBody = (rpc.PBAllianceGetMailsMessage) obj;
					PBAllianceGetMailsMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 106:
				{
					PBAllianceGetMailsMessage.PBRequest msgBody = (rpc.PBAllianceGetMailsMessage.PBRequest) obj;
					PBAllianceGetMailsMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 107:
				{
					PBAllianceGetMailsMessage.PBResponse msgBody = (rpc.PBAllianceGetMailsMessage.PBResponse) obj;
					PBAllianceGetMailsMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 108:
				{
					PBAllianceGetMemberPowerMessage msgBody = (rpc.PBAllianceGetMemberPowerMessage) obj;
					PBAllianceGetMemberPowerMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 109:
				{
					PBAllianceGetMemberPowerMessage.PBRequest msgBody = (rpc.PBAllianceGetMemberPowerMessage.PBRequest) obj;
					PBAllianceGetMemberPowerMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 110:
				{
					PBAllianceGetMemberPowerMessage.PBResponse msgBody = (rpc.PBAllianceGetMemberPowerMessage.PBResponse) obj;
					PBAllianceGetMemberPowerMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 111:
				{
					// PBAllianceGetMemberPowerMessage comes before PBAllianceGetMessage because
					// the two names first differ at m versus s. That gives them 108 to 110 and 111
					// to 113.
					PBAllianceGetMessage msgBody = (rpc.PBAllianceGetMessage) obj;
					PBAllianceGetMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 112:
				{
					PBAllianceGetMessage.PBRequest msgBody = (rpc.PBAllianceGetMessage.PBRequest) obj;
					PBAllianceGetMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 113:
				{
					PBAllianceGetMessage.PBResponse msgBody = (rpc.PBAllianceGetMessage.PBResponse) obj;
					PBAllianceGetMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 114:
				{
					PBAllianceGetRankMessage msgBody = (rpc.PBAllianceGetRankMessage) obj;
					PBAllianceGetRankMessageSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 115:
				{
					PBAllianceGetRankMessage.PBRequest msgBody = (rpc.PBAllianceGetRankMessage.PBRequest) obj;
					PBAllianceGetRankMessagePBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 116:
				{
					PBAllianceGetRankMessage.PBResponse msgBody = (rpc.PBAllianceGetRankMessage.PBResponse) obj;
					PBAllianceGetRankMessagePBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 117:
				{
					// The instance-drop types carry no Message suffix but still have nested
					// PBRequest and PBResponse types. They keep the three-key layout at 117 to
					// 119, 120 to 122 and 123 to 125.
					PBAllianceInstanceDropAppDetail msgBody = (rpc.PBAllianceInstanceDropAppDetail) obj;
					PBAllianceInstanceDropAppDetailSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 118:
				{
					PBAllianceInstanceDropAppDetail.PBRequest msgBody = (rpc.PBAllianceInstanceDropAppDetail.PBRequest) obj;
					PBAllianceInstanceDropAppDetailPBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 119:
				{
					PBAllianceInstanceDropAppDetail.PBResponse msgBody = (rpc.PBAllianceInstanceDropAppDetail.PBResponse) obj;
					PBAllianceInstanceDropAppDetailPBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 120:
				{
					// Key 120 gives 120 − 45 = 75 = 25 × 3 with remainder 0, so it is the outer
					// PBAllianceInstanceDropApply.
					PBAllianceInstanceDropApply msgBody = (rpc.PBAllianceInstanceDropApply) obj;
					PBAllianceInstanceDropApplySerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 121:
				{
					PBAllianceInstanceDropApply.PBRequest msgBody = (rpc.PBAllianceInstanceDropApply.PBRequest) obj;
					PBAllianceInstanceDropApplyPBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 122:
				{
					PBAllianceInstanceDropApply.PBResponse msgBody = (rpc.PBAllianceInstanceDropApply.PBResponse) obj;
					PBAllianceInstanceDropApplyPBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 123:
				{
					PBAllianceInstanceDropDist msgBody = (rpc.PBAllianceInstanceDropDist) obj;
					PBAllianceInstanceDropDistSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 124:
				{
					PBAllianceInstanceDropDist.PBRequest msgBody = (rpc.PBAllianceInstanceDropDist.PBRequest) obj;
					PBAllianceInstanceDropDistPBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 125:
				{
					PBAllianceInstanceDropDist.PBResponse msgBody = (rpc.PBAllianceInstanceDropDist.PBResponse) obj;
					PBAllianceInstanceDropDistPBResponseSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 126:
				{
					// PBAllianceInstanceFight is n = 27, so its message is at 45 + 81 = 126 and
					// its request at 127.
					PBAllianceInstanceFight msgBody = (rpc.PBAllianceInstanceFight) obj;
					PBAllianceInstanceFightSerializer.Write(msgBody, protoWriter);
				}
				break;
				
				case 127:
				{
					// 127 is the highest key this switch handles. Key 128 reaches no case here, so
					// this method writes nothing for it.
					PBAllianceInstanceFight.PBRequest msgBody = (rpc.PBAllianceInstanceFight.PBRequest) obj;
					PBAllianceInstanceFightPBRequestSerializer.Write(msgBody, protoWriter);
				}
				break;
           	}
        }
    }
}
