/*
 * Serializes protocol-buffer message objects by passing each one, with a protobuf-net ProtoWriter,
 * to the static Write method of a per-type serializer class chosen by an integer key.
 * DataModelSerializer derives from protobuf-net's TypeModel and is partial, and this part adds
 * Serialize1 for one contiguous block of keys. Each call goes from the caller's key through one
 * switch case, a cast of the object to that case's type, and a single Write call, then returns. No
 * fields are read or changed, and the writer is only passed along, never created, flushed or
 * closed here.
 */
namespace com.zenmera.ralrorex
{
   using System;
   
   public sealed partial class DataModelSerializer : ProtoBuf.Meta.TypeModel
   {
      /// <summary>
      /// Writes obj with the writer picked by key. Only keys 128 to 255 are handled in this
      /// method. The key alone chooses the writer, so obj must already be of the type its case
      /// casts to. If a class-typed obj does not match, the cast throws InvalidCastException before
      /// anything is written. A key paired with the wrong object therefore fails loudly instead of
      /// writing the bytes of another message. A null obj passes a class cast unchanged and goes to
      /// the writer as null.
      /// </summary>
      public void Serialize1(Int32 key, System.Object obj, ProtoBuf.ProtoWriter protoWriter)
      {
         // There is no default branch, and the cases cover every key from 128 to 255 with no gaps,
         // 128 cases in all. Any other key, such as -1, 0, 127 or 256, matches nothing. Control
         // then leaves the switch and the method returns normally without calling any writer or
         // throwing, so the caller gets no sign from this call that the key was not served.
         switch (key)
         {
            // Each number here stands for exactly one target type, and the cast in the case is the
            // only check that the object agrees with it. Swapping two case labels would still
            // compile, but objects sent with either key would then reach the cast for the other
            // type and throw there.
            case 128:
               // The cast target is the nested type PBAllianceInstanceFight.PBResponse. The
               // serializer class name joins the outer and nested type names and then adds
               // Serializer. Each case in this switch follows that pattern, so the writer for a
               // type can be found from its full name.
               rpc.PBAllianceInstanceFightPBResponseSerializer.Write((rpc.PBAllianceInstanceFight.PBResponse)obj, protoWriter);
               // C# forbids falling from one case into the next, so each case must end in a jump.
               // Using return also means nothing after the switch runs once a writer is called, so
               // each call makes at most one Write.
               return;
            case 129:
               // PBResultType is an enum, so obj goes through two conversions. First, (Int32)obj
               // unboxes, which succeeds only for a boxed int or a boxed enum whose underlying
               // type is int. Then that int is converted to PBResultType. A boxed 2 becomes the
               // enum value 2 even if no member has that value, because enum conversions do not
               // check defined values. A null obj throws NullReferenceException at the unboxing,
               // unlike the class cases, and a boxed long or short throws InvalidCastException.
               rpc.PBAllianceInstanceFightPBResultTypeSerializer.Write((rpc.PBAllianceInstanceFight.PBResultType)(Int32)obj, protoWriter);
               return;
            case 130:
               // From key 130 the keys mostly come in groups of three for each message: the outer
               // type, then its PBRequest, then its PBResponse. If the outer key is k, the request
               // is k+1 and the response is k+2, so here the keys are 130, 131 and 132.
               rpc.PBAllianceInstanceGetDropAppsSerializer.Write((rpc.PBAllianceInstanceGetDropApps)obj, protoWriter);
               return;
            case 131:
               rpc.PBAllianceInstanceGetDropAppsPBRequestSerializer.Write((rpc.PBAllianceInstanceGetDropApps.PBRequest)obj, protoWriter);
               return;
            case 132:
               rpc.PBAllianceInstanceGetDropAppsPBResponseSerializer.Write((rpc.PBAllianceInstanceGetDropApps.PBResponse)obj, protoWriter);
               return;
            case 133:
               // Across this switch the outer type names rise in ordinal name order as the keys
               // rise. For example, GetDropApps at 130 comes before GetDropsDistListMessage at 133
               // because 'A' sorts before 's'. GetDropsDistListMessage at 133 comes before
               // GetDropsMessage at 136 because 'D' sorts before 'M'. Nested types follow their
               // outer type in the same name order.
               rpc.PBAllianceInstanceGetDropsDistListMessageSerializer.Write((rpc.PBAllianceInstanceGetDropsDistListMessage)obj, protoWriter);
               return;
            case 134:
               rpc.PBAllianceInstanceGetDropsDistListMessagePBRequestSerializer.Write((rpc.PBAllianceInstanceGetDropsDistListMessage.PBRequest)obj, protoWriter);
               return;
            case 135:
               rpc.PBAllianceInstanceGetDropsDistListMessagePBResponseSerializer.Write((rpc.PBAllianceInstanceGetDropsDistListMessage.PBResponse)obj, protoWriter);
               return;
            case 136:
               rpc.PBAllianceInstanceGetDropsMessageSerializer.Write((rpc.PBAllianceInstanceGetDropsMessage)obj, protoWriter);
               return;
            case 137:
               rpc.PBAllianceInstanceGetDropsMessagePBRequestSerializer.Write((rpc.PBAllianceInstanceGetDropsMessage.PBRequest)obj, protoWriter);
               return;
            case 138:
               rpc.PBAllianceInstanceGetDropsMessagePBResponseSerializer.Write((rpc.PBAllianceInstanceGetDropsMessage.PBResponse)obj, protoWriter);
               return;
            case 139:
               rpc.PBAllianceInstanceGetMemberRankSerializer.Write((rpc.PBAllianceInstanceGetMemberRank)obj, protoWriter);
               return;
            case 140:
               rpc.PBAllianceInstanceGetMemberRankPBRequestSerializer.Write((rpc.PBAllianceInstanceGetMemberRank.PBRequest)obj, protoWriter);
               return;
            case 141:
               rpc.PBAllianceInstanceGetMemberRankPBResponseSerializer.Write((rpc.PBAllianceInstanceGetMemberRank.PBResponse)obj, protoWriter);
               return;
            case 142:
               rpc.PBAllianceInstanceGetTotalRankSerializer.Write((rpc.PBAllianceInstanceGetTotalRank)obj, protoWriter);
               return;
            case 143:
               rpc.PBAllianceInstanceGetTotalRankPBRequestSerializer.Write((rpc.PBAllianceInstanceGetTotalRank.PBRequest)obj, protoWriter);
               return;
            case 144:
               rpc.PBAllianceInstanceGetTotalRankPBResponseSerializer.Write((rpc.PBAllianceInstanceGetTotalRank.PBResponse)obj, protoWriter);
               return;
            case 145:
               // A class cast succeeds for an object of the target class or of any class derived
               // from it. A derived instance sent with 145 therefore reaches
               // PBAllianceInstanceOpenSerializer.Write, which sees it only as
               // PBAllianceInstanceOpen.
               rpc.PBAllianceInstanceOpenSerializer.Write((rpc.PBAllianceInstanceOpen)obj, protoWriter);
               return;
            case 146:
               rpc.PBAllianceInstanceOpenPBRequestSerializer.Write((rpc.PBAllianceInstanceOpen.PBRequest)obj, protoWriter);
               return;
            case 147:
               rpc.PBAllianceInstanceOpenPBResponseSerializer.Write((rpc.PBAllianceInstanceOpen.PBResponse)obj, protoWriter);
               return;
            case 148:
               rpc.PBAllianceInstancePrepareSerializer.Write((rpc.PBAllianceInstancePrepare)obj, protoWriter);
               return;
            case 149:
               rpc.PBAllianceInstancePreparePBRequestSerializer.Write((rpc.PBAllianceInstancePrepare.PBRequest)obj, protoWriter);
               return;
            case 150:
               rpc.PBAllianceInstancePreparePBResponseSerializer.Write((rpc.PBAllianceInstancePrepare.PBResponse)obj, protoWriter);
               return;
            case 151:
               // protoWriter is passed on without any check in this method, so whatever the caller
               // supplies, including null, goes to the chosen Write unchanged. The key and the
               // cast are the only things decided here.
               rpc.PBAllianceLogFetchMessageSerializer.Write((rpc.PBAllianceLogFetchMessage)obj, protoWriter);
               return;
            case 152:
               rpc.PBAllianceLogFetchMessagePBRequestSerializer.Write((rpc.PBAllianceLogFetchMessage.PBRequest)obj, protoWriter);
               return;
            case 153:
               rpc.PBAllianceLogFetchMessagePBResponseSerializer.Write((rpc.PBAllianceLogFetchMessage.PBResponse)obj, protoWriter);
               return;
            case 154:
               rpc.PBAlliancePromotionMessageSerializer.Write((rpc.PBAlliancePromotionMessage)obj, protoWriter);
               return;
            case 155:
               rpc.PBAlliancePromotionMessagePBRequestSerializer.Write((rpc.PBAlliancePromotionMessage.PBRequest)obj, protoWriter);
               return;
            case 156:
               rpc.PBAlliancePromotionMessagePBResponseSerializer.Write((rpc.PBAlliancePromotionMessage.PBResponse)obj, protoWriter);
               return;
            case 157:
               rpc.PBAllianceRefreshMessageSerializer.Write((rpc.PBAllianceRefreshMessage)obj, protoWriter);
               return;
            case 158:
               rpc.PBAllianceRefreshMessagePBRequestSerializer.Write((rpc.PBAllianceRefreshMessage.PBRequest)obj, protoWriter);
               return;
            case 159:
               rpc.PBAllianceRefreshMessagePBResponseSerializer.Write((rpc.PBAllianceRefreshMessage.PBResponse)obj, protoWriter);
               return;
            case 160:
               rpc.PBAllianceRequestJoinMessageSerializer.Write((rpc.PBAllianceRequestJoinMessage)obj, protoWriter);
               return;
            case 161:
               rpc.PBAllianceRequestJoinMessagePBRequestSerializer.Write((rpc.PBAllianceRequestJoinMessage.PBRequest)obj, protoWriter);
               return;
            case 162:
               rpc.PBAllianceRequestJoinMessagePBResponseSerializer.Write((rpc.PBAllianceRequestJoinMessage.PBResponse)obj, protoWriter);
               return;
            case 163:
               rpc.PBAllianceSearchNameMessageSerializer.Write((rpc.PBAllianceSearchNameMessage)obj, protoWriter);
               return;
            case 164:
               rpc.PBAllianceSearchNameMessagePBRequestSerializer.Write((rpc.PBAllianceSearchNameMessage.PBRequest)obj, protoWriter);
               return;
            case 165:
               rpc.PBAllianceSearchNameMessagePBResponseSerializer.Write((rpc.PBAllianceSearchNameMessage.PBResponse)obj, protoWriter);
               return;
            case 166:
               rpc.PBAllianceSendTestMailMessageSerializer.Write((rpc.PBAllianceSendTestMailMessage)obj, protoWriter);
               return;
            case 167:
               rpc.PBAllianceSendTestMailMessagePBRequestSerializer.Write((rpc.PBAllianceSendTestMailMessage.PBRequest)obj, protoWriter);
               return;
            case 168:
               rpc.PBAllianceSendTestMailMessagePBResponseSerializer.Write((rpc.PBAllianceSendTestMailMessage.PBResponse)obj, protoWriter);
               return;
            case 169:
               rpc.PBAllianceShopExchangeMessageSerializer.Write((rpc.PBAllianceShopExchangeMessage)obj, protoWriter);
               return;
            case 170:
               rpc.PBAllianceShopExchangeMessagePBRequestSerializer.Write((rpc.PBAllianceShopExchangeMessage.PBRequest)obj, protoWriter);
               return;
            case 171:
               rpc.PBAllianceShopExchangeMessagePBResponseSerializer.Write((rpc.PBAllianceShopExchangeMessage.PBResponse)obj, protoWriter);
               return;
            case 172:
               rpc.PBAllianceUpdateNicknameMessageSerializer.Write((rpc.PBAllianceUpdateNicknameMessage)obj, protoWriter);
               return;
            case 173:
               rpc.PBAllianceUpdateNicknameMessagePBRequestSerializer.Write((rpc.PBAllianceUpdateNicknameMessage.PBRequest)obj, protoWriter);
               return;
            case 174:
               rpc.PBAllianceUpdateNicknameMessagePBResponseSerializer.Write((rpc.PBAllianceUpdateNicknameMessage.PBResponse)obj, protoWriter);
               return;
            case 175:
               rpc.PBAllianceUpdateSignatureMessageSerializer.Write((rpc.PBAllianceUpdateSignatureMessage)obj, protoWriter);
               return;
            case 176:
               rpc.PBAllianceUpdateSignatureMessagePBRequestSerializer.Write((rpc.PBAllianceUpdateSignatureMessage.PBRequest)obj, protoWriter);
               return;
            case 177:
               rpc.PBAllianceUpdateSignatureMessagePBResponseSerializer.Write((rpc.PBAllianceUpdateSignatureMessage.PBResponse)obj, protoWriter);
               return;
            case 178:
               rpc.PBAllianceWarFightSerializer.Write((rpc.PBAllianceWarFight)obj, protoWriter);
               return;
            case 179:
               rpc.PBAllianceWarFightPBRequestSerializer.Write((rpc.PBAllianceWarFight.PBRequest)obj, protoWriter);
               return;
            case 180:
               rpc.PBAllianceWarFightPBResponseSerializer.Write((rpc.PBAllianceWarFight.PBResponse)obj, protoWriter);
               return;
            case 181:
               rpc.PBAllianceWarLayoutSerializer.Write((rpc.PBAllianceWarLayout)obj, protoWriter);
               return;
            case 182:
               rpc.PBAllianceWarLayoutPBRequestSerializer.Write((rpc.PBAllianceWarLayout.PBRequest)obj, protoWriter);
               return;
            case 183:
               rpc.PBAllianceWarLayoutPBResponseSerializer.Write((rpc.PBAllianceWarLayout.PBResponse)obj, protoWriter);
               return;
            case 184:
               rpc.PBAllianceWarMapSerializer.Write((rpc.PBAllianceWarMap)obj, protoWriter);
               return;
            case 185:
               rpc.PBAllianceWarMapPBRequestSerializer.Write((rpc.PBAllianceWarMap.PBRequest)obj, protoWriter);
               return;
            case 186:
               rpc.PBAllianceWarMapPBResponseSerializer.Write((rpc.PBAllianceWarMap.PBResponse)obj, protoWriter);
               return;
            case 187:
               rpc.PBAllianceWarMemberListSerializer.Write((rpc.PBAllianceWarMemberList)obj, protoWriter);
               return;
            case 188:
               rpc.PBAllianceWarMemberListPBRequestSerializer.Write((rpc.PBAllianceWarMemberList.PBRequest)obj, protoWriter);
               return;
            case 189:
               rpc.PBAllianceWarMemberListPBResponseSerializer.Write((rpc.PBAllianceWarMemberList.PBResponse)obj, protoWriter);
               return;
            case 190:
               rpc.PBAllianceWarReplaySerializer.Write((rpc.PBAllianceWarReplay)obj, protoWriter);
               return;
            case 191:
               rpc.PBAllianceWarReplayPBRequestSerializer.Write((rpc.PBAllianceWarReplay.PBRequest)obj, protoWriter);
               return;
            case 192:
               rpc.PBAllianceWarReplayPBResponseSerializer.Write((rpc.PBAllianceWarReplay.PBResponse)obj, protoWriter);
               return;
            case 193:
               // Key 193 starts PBAllianceWarReportDetail, which spans seven keys, 193 to 199.
               // These are the outer type, PBRequest, PBResponse, and four more nested types in
               // name order: PBWarDetail, PBWarEvent, PBWarEventType and PBWarPlayer. The next
               // message therefore starts at 200, not at 196.
               rpc.PBAllianceWarReportDetailSerializer.Write((rpc.PBAllianceWarReportDetail)obj, protoWriter);
               return;
            case 194:
               rpc.PBAllianceWarReportDetailPBRequestSerializer.Write((rpc.PBAllianceWarReportDetail.PBRequest)obj, protoWriter);
               return;
            case 195:
               rpc.PBAllianceWarReportDetailPBResponseSerializer.Write((rpc.PBAllianceWarReportDetail.PBResponse)obj, protoWriter);
               return;
            case 196:
               rpc.PBAllianceWarReportDetailPBWarDetailSerializer.Write((rpc.PBAllianceWarReportDetail.PBWarDetail)obj, protoWriter);
               return;
            case 197:
               rpc.PBAllianceWarReportDetailPBWarEventSerializer.Write((rpc.PBAllianceWarReportDetail.PBWarEvent)obj, protoWriter);
               return;
            case 198:
               // PBWarEventType is handled with the same unbox-then-convert step as key 129. Keys
               // 129, 198 and 242 are the only enum cases among the 128, and they are the only
               // ones where a null obj throws instead of reaching a writer.
               rpc.PBAllianceWarReportDetailPBWarEventTypeSerializer.Write((rpc.PBAllianceWarReportDetail.PBWarEventType)(Int32)obj, protoWriter);
               return;
            case 199:
               rpc.PBAllianceWarReportDetailPBWarPlayerSerializer.Write((rpc.PBAllianceWarReportDetail.PBWarPlayer)obj, protoWriter);
               return;
            case 200:
               rpc.PBAllianceWarReportListSerializer.Write((rpc.PBAllianceWarReportList)obj, protoWriter);
               return;
            case 201:
               rpc.PBAllianceWarReportListPBRequestSerializer.Write((rpc.PBAllianceWarReportList.PBRequest)obj, protoWriter);
               return;
            case 202:
               rpc.PBAllianceWarReportListPBResponseSerializer.Write((rpc.PBAllianceWarReportList.PBResponse)obj, protoWriter);
               return;
            case 203:
               // PBWarSimpleView adds a fourth key to the PBAllianceWarReportList group, which
               // spans 200 to 203. PBAllianceWarSelectPlayer therefore starts at 204.
               rpc.PBAllianceWarReportListPBWarSimpleViewSerializer.Write((rpc.PBAllianceWarReportList.PBWarSimpleView)obj, protoWriter);
               return;
            case 204:
               rpc.PBAllianceWarSelectPlayerSerializer.Write((rpc.PBAllianceWarSelectPlayer)obj, protoWriter);
               return;
            case 205:
               rpc.PBAllianceWarSelectPlayerPBRequestSerializer.Write((rpc.PBAllianceWarSelectPlayer.PBRequest)obj, protoWriter);
               return;
            case 206:
               rpc.PBAllianceWarSelectPlayerPBResponseSerializer.Write((rpc.PBAllianceWarSelectPlayer.PBResponse)obj, protoWriter);
               return;
            case 207:
               rpc.PBAllianceWarViewPlayerSerializer.Write((rpc.PBAllianceWarViewPlayer)obj, protoWriter);
               return;
            case 208:
               rpc.PBAllianceWarViewPlayerPBRequestSerializer.Write((rpc.PBAllianceWarViewPlayer.PBRequest)obj, protoWriter);
               return;
            case 209:
               rpc.PBAllianceWarViewPlayerPBResponseSerializer.Write((rpc.PBAllianceWarViewPlayer.PBResponse)obj, protoWriter);
               return;
            case 210:
               rpc.PBArenaGrabFightMessageSerializer.Write((rpc.PBArenaGrabFightMessage)obj, protoWriter);
               return;
            case 211:
               rpc.PBArenaGrabFightMessagePBRequestSerializer.Write((rpc.PBArenaGrabFightMessage.PBRequest)obj, protoWriter);
               return;
            case 212:
               rpc.PBArenaGrabFightMessagePBResponseSerializer.Write((rpc.PBArenaGrabFightMessage.PBResponse)obj, protoWriter);
               return;
            case 213:
               // RewardArr is a nested type beyond the request and response, so the
               // PBArenaGrabFightMessage group spans 210 to 213. The next outer type,
               // PBArenaGrabFindOppsMessage, starts at 214.
               rpc.PBArenaGrabFightMessageRewardArrSerializer.Write((rpc.PBArenaGrabFightMessage.RewardArr)obj, protoWriter);
               return;
            case 214:
               rpc.PBArenaGrabFindOppsMessageSerializer.Write((rpc.PBArenaGrabFindOppsMessage)obj, protoWriter);
               return;
            case 215:
               rpc.PBArenaGrabFindOppsMessagePBRequestSerializer.Write((rpc.PBArenaGrabFindOppsMessage.PBRequest)obj, protoWriter);
               return;
            case 216:
               rpc.PBArenaGrabFindOppsMessagePBResponseSerializer.Write((rpc.PBArenaGrabFindOppsMessage.PBResponse)obj, protoWriter);
               return;
            case 217:
               // From 217 to 240 the groups are plain triples again. The outer keys are 217, 220,
               // 223, 226, 229, 232, 235 and 238, which makes eight messages whose request and
               // response keys are each outer key plus 1 and plus 2.
               rpc.PBArenaPVPFightMessageSerializer.Write((rpc.PBArenaPVPFightMessage)obj, protoWriter);
               return;
            case 218:
               rpc.PBArenaPVPFightMessagePBRequestSerializer.Write((rpc.PBArenaPVPFightMessage.PBRequest)obj, protoWriter);
               return;
            case 219:
               rpc.PBArenaPVPFightMessagePBResponseSerializer.Write((rpc.PBArenaPVPFightMessage.PBResponse)obj, protoWriter);
               return;
            case 220:
               rpc.PBArenaShopExchangeMessageSerializer.Write((rpc.PBArenaShopExchangeMessage)obj, protoWriter);
               return;
            case 221:
               rpc.PBArenaShopExchangeMessagePBRequestSerializer.Write((rpc.PBArenaShopExchangeMessage.PBRequest)obj, protoWriter);
               return;
            case 222:
               rpc.PBArenaShopExchangeMessagePBResponseSerializer.Write((rpc.PBArenaShopExchangeMessage.PBResponse)obj, protoWriter);
               return;
            case 223:
               rpc.PBArtifactDecomposeMessageSerializer.Write((rpc.PBArtifactDecomposeMessage)obj, protoWriter);
               return;
            case 224:
               rpc.PBArtifactDecomposeMessagePBRequestSerializer.Write((rpc.PBArtifactDecomposeMessage.PBRequest)obj, protoWriter);
               return;
            case 225:
               rpc.PBArtifactDecomposeMessagePBResponseSerializer.Write((rpc.PBArtifactDecomposeMessage.PBResponse)obj, protoWriter);
               return;
            case 226:
               rpc.PBArtifactEnhanceMessageSerializer.Write((rpc.PBArtifactEnhanceMessage)obj, protoWriter);
               return;
            case 227:
               rpc.PBArtifactEnhanceMessagePBRequestSerializer.Write((rpc.PBArtifactEnhanceMessage.PBRequest)obj, protoWriter);
               return;
            case 228:
               rpc.PBArtifactEnhanceMessagePBResponseSerializer.Write((rpc.PBArtifactEnhanceMessage.PBResponse)obj, protoWriter);
               return;
            case 229:
               rpc.PBArtifactLotteryMessageSerializer.Write((rpc.PBArtifactLotteryMessage)obj, protoWriter);
               return;
            case 230:
               rpc.PBArtifactLotteryMessagePBRequestSerializer.Write((rpc.PBArtifactLotteryMessage.PBRequest)obj, protoWriter);
               return;
            case 231:
               rpc.PBArtifactLotteryMessagePBResponseSerializer.Write((rpc.PBArtifactLotteryMessage.PBResponse)obj, protoWriter);
               return;
            case 232:
               rpc.PBArtifactStarAttrRandomMessageSerializer.Write((rpc.PBArtifactStarAttrRandomMessage)obj, protoWriter);
               return;
            case 233:
               rpc.PBArtifactStarAttrRandomMessagePBRequestSerializer.Write((rpc.PBArtifactStarAttrRandomMessage.PBRequest)obj, protoWriter);
               return;
            case 234:
               rpc.PBArtifactStarAttrRandomMessagePBResponseSerializer.Write((rpc.PBArtifactStarAttrRandomMessage.PBResponse)obj, protoWriter);
               return;
            case 235:
               rpc.PBArtifactStarAttrSelectMessageSerializer.Write((rpc.PBArtifactStarAttrSelectMessage)obj, protoWriter);
               return;
            case 236:
               rpc.PBArtifactStarAttrSelectMessagePBRequestSerializer.Write((rpc.PBArtifactStarAttrSelectMessage.PBRequest)obj, protoWriter);
               return;
            case 237:
               rpc.PBArtifactStarAttrSelectMessagePBResponseSerializer.Write((rpc.PBArtifactStarAttrSelectMessage.PBResponse)obj, protoWriter);
               return;
            case 238:
               rpc.PBArtifactStarLevelUpMessageSerializer.Write((rpc.PBArtifactStarLevelUpMessage)obj, protoWriter);
               return;
            case 239:
               rpc.PBArtifactStarLevelUpMessagePBRequestSerializer.Write((rpc.PBArtifactStarLevelUpMessage.PBRequest)obj, protoWriter);
               return;
            case 240:
               rpc.PBArtifactStarLevelUpMessagePBResponseSerializer.Write((rpc.PBArtifactStarLevelUpMessage.PBResponse)obj, protoWriter);
               return;
            case 241:
               // PBBaseMessage takes only two keys in this method: 241 for the outer type and 242
               // for its nested Action enum. No PBRequest or PBResponse case follows, so the next
               // message, PBBattleFightMessage, starts at 243.
               rpc.PBBaseMessageSerializer.Write((rpc.PBBaseMessage)obj, protoWriter);
               return;
            case 242:
               // A boxed Action value is accepted here when Action's underlying type is int. With
               // any other underlying type, the unboxing to Int32 throws InvalidCastException
               // before the conversion to Action.
               rpc.PBBaseMessageActionSerializer.Write((rpc.PBBaseMessage.Action)(Int32)obj, protoWriter);
               return;
            case 243:
               rpc.PBBattleFightMessageSerializer.Write((rpc.PBBattleFightMessage)obj, protoWriter);
               return;
            case 244:
               rpc.PBBattleFightMessagePBRequestSerializer.Write((rpc.PBBattleFightMessage.PBRequest)obj, protoWriter);
               return;
            case 245:
               rpc.PBBattleFightMessagePBResponseSerializer.Write((rpc.PBBattleFightMessage.PBResponse)obj, protoWriter);
               return;
            case 246:
               rpc.PBBattleReplayMessageSerializer.Write((rpc.PBBattleReplayMessage)obj, protoWriter);
               return;
            case 247:
               rpc.PBBattleReplayMessagePBRequestSerializer.Write((rpc.PBBattleReplayMessage.PBRequest)obj, protoWriter);
               return;
            case 248:
               rpc.PBBattleReplayMessagePBResponseSerializer.Write((rpc.PBBattleReplayMessage.PBResponse)obj, protoWriter);
               return;
            case 249:
               // From 243 the triples resume with outer keys 243, 246, 249 and 252. For example,
               // PBBuyVipRewardMessage is 249, its PBRequest is 250 and its PBResponse is 251.
               rpc.PBBuyVipRewardMessageSerializer.Write((rpc.PBBuyVipRewardMessage)obj, protoWriter);
               return;
            case 250:
               rpc.PBBuyVipRewardMessagePBRequestSerializer.Write((rpc.PBBuyVipRewardMessage.PBRequest)obj, protoWriter);
               return;
            case 251:
               rpc.PBBuyVipRewardMessagePBResponseSerializer.Write((rpc.PBBuyVipRewardMessage.PBResponse)obj, protoWriter);
               return;
            case 252:
               rpc.PBChangeIconMessageSerializer.Write((rpc.PBChangeIconMessage)obj, protoWriter);
               return;
            case 253:
               rpc.PBChangeIconMessagePBRequestSerializer.Write((rpc.PBChangeIconMessage.PBRequest)obj, protoWriter);
               return;
            case 254:
               rpc.PBChangeIconMessagePBResponseSerializer.Write((rpc.PBChangeIconMessage.PBResponse)obj, protoWriter);
               return;
            case 255:
               // Key 255, PBChangePasswordMessage, is the highest key this switch matches. Its
               // PBRequest and PBResponse types have no case in this method. A call with 256 or
               // higher leaves through the end of the switch without writing.
               rpc.PBChangePasswordMessageSerializer.Write((rpc.PBChangePasswordMessage)obj, protoWriter);
               return;
         }
      }
   }
}
