/*
 * Maps a numeric type key from 128 to 255 to the code that reads one message type from a
 * protobuf-net ProtoReader. Deserialize1 switches on the key and casts the incoming object to the
 * type bound to that key. It then passes that object, with the same reader, to the static Read of
 * that type's serializer and returns the result. Three keys (129, 198 and 242) go to this class's
 * own _129, _198 and _242 instead of a named serializer. Every other key outside that range falls
 * to the default and yields null.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using rpc;

namespace com.zenmera.ralrorex
{
    public sealed partial class DataModelSerializer : TypeModel
    {
        /// <summary>
        /// obj must be an instance of the type bound to key. A non-null object of any other type
        /// makes the cast in the chosen case throw InvalidCastException. Casts are evaluated as
        /// arguments before the call, so in that failure nothing is read from the reader. The
        /// reader is passed on as is, so decoding continues from its current position. The result
        /// is whatever the selected Read or helper returns, boxed to object.
        /// </summary>
        public object Deserialize1(int key, object obj, ProtoReader reader)
        {
            // Cases run in ascending key order and, for the most part, in alphabetical order of
            // the type names, so a type's key can be found from its name's position. C# rejects a
            // repeated case label, so two types cannot share a key here. The caller must still use
            // the same number for a type as this switch does, or the reader is handed to the wrong
            // Read.
            switch (key)
            {
                // Key 128 is the PBResponse of PBAllianceInstanceFight. The outer
                // PBAllianceInstanceFight and its PBRequest have no case in this switch, so they
                // cannot be read through this method.
                case 128:
                    return rpc.PBAllianceInstanceFightPBResponseSerializer.Read((rpc.PBAllianceInstanceFight.PBResponse)obj, reader);
                // Key 129 goes to _129 with obj left uncast, so any type check for this key
                // happens in that member rather than in this switch.
                case 129:
                    return _129(obj, reader);
                // From here most types come in runs of three consecutive keys: the outer message,
                // then its nested PBRequest, then its nested PBResponse. For example, 130 reads
                // PBAllianceInstanceGetDropApps, 131 reads its PBRequest and 132 reads its
                // PBResponse. Each serializer class name is the nested type's path with the dots
                // removed.
                case 130:
                    return rpc.PBAllianceInstanceGetDropAppsSerializer.Read((rpc.PBAllianceInstanceGetDropApps)obj, reader);
                case 131:
                    return rpc.PBAllianceInstanceGetDropAppsPBRequestSerializer.Read((rpc.PBAllianceInstanceGetDropApps.PBRequest)obj, reader);
                case 132:
                    return rpc.PBAllianceInstanceGetDropAppsPBResponseSerializer.Read((rpc.PBAllianceInstanceGetDropApps.PBResponse)obj, reader);
                // Keys 133 to 135 are the run for PBAllianceInstanceGetDropsDistListMessage. Its
                // name sorts before PBAllianceInstanceGetDropsMessage, which is why the shorter
                // name takes the later keys 136 to 138.
                case 133:
                    return rpc.PBAllianceInstanceGetDropsDistListMessageSerializer.Read((rpc.PBAllianceInstanceGetDropsDistListMessage)obj, reader);
                case 134:
                    return rpc.PBAllianceInstanceGetDropsDistListMessagePBRequestSerializer.Read((rpc.PBAllianceInstanceGetDropsDistListMessage.PBRequest)obj, reader);
                case 135:
                    return rpc.PBAllianceInstanceGetDropsDistListMessagePBResponseSerializer.Read((rpc.PBAllianceInstanceGetDropsDistListMessage.PBResponse)obj, reader);
                case 136:
                    return rpc.PBAllianceInstanceGetDropsMessageSerializer.Read((rpc.PBAllianceInstanceGetDropsMessage)obj, reader);
                case 137:
                    return rpc.PBAllianceInstanceGetDropsMessagePBRequestSerializer.Read((rpc.PBAllianceInstanceGetDropsMessage.PBRequest)obj, reader);
                case 138:
                    return rpc.PBAllianceInstanceGetDropsMessagePBResponseSerializer.Read((rpc.PBAllianceInstanceGetDropsMessage.PBResponse)obj, reader);
                // The rank lookups take two runs: 139 to 141 for member rank and 142 to 144 for
                // total rank. A PBResponse object passed with key 140 fails the PBRequest cast
                // instead of being read as a request.
                case 139:
                    return rpc.PBAllianceInstanceGetMemberRankSerializer.Read((rpc.PBAllianceInstanceGetMemberRank)obj, reader);
                case 140:
                    return rpc.PBAllianceInstanceGetMemberRankPBRequestSerializer.Read((rpc.PBAllianceInstanceGetMemberRank.PBRequest)obj, reader);
                case 141:
                    return rpc.PBAllianceInstanceGetMemberRankPBResponseSerializer.Read((rpc.PBAllianceInstanceGetMemberRank.PBResponse)obj, reader);
                case 142:
                    return rpc.PBAllianceInstanceGetTotalRankSerializer.Read((rpc.PBAllianceInstanceGetTotalRank)obj, reader);
                case 143:
                    return rpc.PBAllianceInstanceGetTotalRankPBRequestSerializer.Read((rpc.PBAllianceInstanceGetTotalRank.PBRequest)obj, reader);
                case 144:
                    return rpc.PBAllianceInstanceGetTotalRankPBResponseSerializer.Read((rpc.PBAllianceInstanceGetTotalRank.PBResponse)obj, reader);
                // Opening and preparing an instance take 145 to 147 and 148 to 150. These close
                // the alliance-instance keys that began with the response at 128.
                case 145:
                    return rpc.PBAllianceInstanceOpenSerializer.Read((rpc.PBAllianceInstanceOpen)obj, reader);
                case 146:
                    return rpc.PBAllianceInstanceOpenPBRequestSerializer.Read((rpc.PBAllianceInstanceOpen.PBRequest)obj, reader);
                case 147:
                    return rpc.PBAllianceInstanceOpenPBResponseSerializer.Read((rpc.PBAllianceInstanceOpen.PBResponse)obj, reader);
                case 148:
                    return rpc.PBAllianceInstancePrepareSerializer.Read((rpc.PBAllianceInstancePrepare)obj, reader);
                case 149:
                    return rpc.PBAllianceInstancePreparePBRequestSerializer.Read((rpc.PBAllianceInstancePrepare.PBRequest)obj, reader);
                case 150:
                    return rpc.PBAllianceInstancePreparePBResponseSerializer.Read((rpc.PBAllianceInstancePrepare.PBResponse)obj, reader);
                // Keys 151 to 177 are nine triplets with no extra nested types. Within this
                // stretch, subtracting 151 and dividing by three gives the group, and the
                // remainder picks message, request or response. For example, 170 gives group 6
                // with remainder 1, which is the PBRequest of PBAllianceShopExchangeMessage.
                case 151:
                    return rpc.PBAllianceLogFetchMessageSerializer.Read((rpc.PBAllianceLogFetchMessage)obj, reader);
                case 152:
                    return rpc.PBAllianceLogFetchMessagePBRequestSerializer.Read((rpc.PBAllianceLogFetchMessage.PBRequest)obj, reader);
                case 153:
                    return rpc.PBAllianceLogFetchMessagePBResponseSerializer.Read((rpc.PBAllianceLogFetchMessage.PBResponse)obj, reader);
                case 154:
                    return rpc.PBAlliancePromotionMessageSerializer.Read((rpc.PBAlliancePromotionMessage)obj, reader);
                case 155:
                    return rpc.PBAlliancePromotionMessagePBRequestSerializer.Read((rpc.PBAlliancePromotionMessage.PBRequest)obj, reader);
                case 156:
                    return rpc.PBAlliancePromotionMessagePBResponseSerializer.Read((rpc.PBAlliancePromotionMessage.PBResponse)obj, reader);
                case 157:
                    return rpc.PBAllianceRefreshMessageSerializer.Read((rpc.PBAllianceRefreshMessage)obj, reader);
                case 158:
                    return rpc.PBAllianceRefreshMessagePBRequestSerializer.Read((rpc.PBAllianceRefreshMessage.PBRequest)obj, reader);
                case 159:
                    return rpc.PBAllianceRefreshMessagePBResponseSerializer.Read((rpc.PBAllianceRefreshMessage.PBResponse)obj, reader);
                case 160:
                    return rpc.PBAllianceRequestJoinMessageSerializer.Read((rpc.PBAllianceRequestJoinMessage)obj, reader);
                case 161:
                    return rpc.PBAllianceRequestJoinMessagePBRequestSerializer.Read((rpc.PBAllianceRequestJoinMessage.PBRequest)obj, reader);
                case 162:
                    return rpc.PBAllianceRequestJoinMessagePBResponseSerializer.Read((rpc.PBAllianceRequestJoinMessage.PBResponse)obj, reader);
                case 163:
                    return rpc.PBAllianceSearchNameMessageSerializer.Read((rpc.PBAllianceSearchNameMessage)obj, reader);
                case 164:
                    return rpc.PBAllianceSearchNameMessagePBRequestSerializer.Read((rpc.PBAllianceSearchNameMessage.PBRequest)obj, reader);
                case 165:
                    return rpc.PBAllianceSearchNameMessagePBResponseSerializer.Read((rpc.PBAllianceSearchNameMessage.PBResponse)obj, reader);
                // The test mail, shop exchange, nickname and signature runs at 166 to 177 keep the
                // same message, request, response order. Swapping two case bodies here would make
                // a request decode with the response serializer.
                case 166:
                    return rpc.PBAllianceSendTestMailMessageSerializer.Read((rpc.PBAllianceSendTestMailMessage)obj, reader);
                case 167:
                    return rpc.PBAllianceSendTestMailMessagePBRequestSerializer.Read((rpc.PBAllianceSendTestMailMessage.PBRequest)obj, reader);
                case 168:
                    return rpc.PBAllianceSendTestMailMessagePBResponseSerializer.Read((rpc.PBAllianceSendTestMailMessage.PBResponse)obj, reader);
                case 169:
                    return rpc.PBAllianceShopExchangeMessageSerializer.Read((rpc.PBAllianceShopExchangeMessage)obj, reader);
                case 170:
                    return rpc.PBAllianceShopExchangeMessagePBRequestSerializer.Read((rpc.PBAllianceShopExchangeMessage.PBRequest)obj, reader);
                case 171:
                    return rpc.PBAllianceShopExchangeMessagePBResponseSerializer.Read((rpc.PBAllianceShopExchangeMessage.PBResponse)obj, reader);
                case 172:
                    return rpc.PBAllianceUpdateNicknameMessageSerializer.Read((rpc.PBAllianceUpdateNicknameMessage)obj, reader);
                case 173:
                    return rpc.PBAllianceUpdateNicknameMessagePBRequestSerializer.Read((rpc.PBAllianceUpdateNicknameMessage.PBRequest)obj, reader);
                case 174:
                    return rpc.PBAllianceUpdateNicknameMessagePBResponseSerializer.Read((rpc.PBAllianceUpdateNicknameMessage.PBResponse)obj, reader);
                case 175:
                    return rpc.PBAllianceUpdateSignatureMessageSerializer.Read((rpc.PBAllianceUpdateSignatureMessage)obj, reader);
                case 176:
                    return rpc.PBAllianceUpdateSignatureMessagePBRequestSerializer.Read((rpc.PBAllianceUpdateSignatureMessage.PBRequest)obj, reader);
                case 177:
                    return rpc.PBAllianceUpdateSignatureMessagePBResponseSerializer.Read((rpc.PBAllianceUpdateSignatureMessage.PBResponse)obj, reader);
                // The alliance war types start at 178 and keep the triplet pattern through 195.
                // They run from PBAllianceWarFight to the request and response of
                // PBAllianceWarReportDetail.
                case 178:
                    return rpc.PBAllianceWarFightSerializer.Read((rpc.PBAllianceWarFight)obj, reader);
                case 179:
                    return rpc.PBAllianceWarFightPBRequestSerializer.Read((rpc.PBAllianceWarFight.PBRequest)obj, reader);
                case 180:
                    return rpc.PBAllianceWarFightPBResponseSerializer.Read((rpc.PBAllianceWarFight.PBResponse)obj, reader);
                case 181:
                    return rpc.PBAllianceWarLayoutSerializer.Read((rpc.PBAllianceWarLayout)obj, reader);
                case 182:
                    return rpc.PBAllianceWarLayoutPBRequestSerializer.Read((rpc.PBAllianceWarLayout.PBRequest)obj, reader);
                case 183:
                    return rpc.PBAllianceWarLayoutPBResponseSerializer.Read((rpc.PBAllianceWarLayout.PBResponse)obj, reader);
                case 184:
                    return rpc.PBAllianceWarMapSerializer.Read((rpc.PBAllianceWarMap)obj, reader);
                case 185:
                    return rpc.PBAllianceWarMapPBRequestSerializer.Read((rpc.PBAllianceWarMap.PBRequest)obj, reader);
                case 186:
                    return rpc.PBAllianceWarMapPBResponseSerializer.Read((rpc.PBAllianceWarMap.PBResponse)obj, reader);
                case 187:
                    return rpc.PBAllianceWarMemberListSerializer.Read((rpc.PBAllianceWarMemberList)obj, reader);
                case 188:
                    return rpc.PBAllianceWarMemberListPBRequestSerializer.Read((rpc.PBAllianceWarMemberList.PBRequest)obj, reader);
                case 189:
                    return rpc.PBAllianceWarMemberListPBResponseSerializer.Read((rpc.PBAllianceWarMemberList.PBResponse)obj, reader);
                case 190:
                    return rpc.PBAllianceWarReplaySerializer.Read((rpc.PBAllianceWarReplay)obj, reader);
                case 191:
                    return rpc.PBAllianceWarReplayPBRequestSerializer.Read((rpc.PBAllianceWarReplay.PBRequest)obj, reader);
                case 192:
                    return rpc.PBAllianceWarReplayPBResponseSerializer.Read((rpc.PBAllianceWarReplay.PBResponse)obj, reader);
                case 193:
                    return rpc.PBAllianceWarReportDetailSerializer.Read((rpc.PBAllianceWarReportDetail)obj, reader);
                case 194:
                    return rpc.PBAllianceWarReportDetailPBRequestSerializer.Read((rpc.PBAllianceWarReportDetail.PBRequest)obj, reader);
                case 195:
                    return rpc.PBAllianceWarReportDetailPBResponseSerializer.Read((rpc.PBAllianceWarReportDetail.PBResponse)obj, reader);
                // Keys 196 to 199 are four more entries under PBAllianceWarReportDetail after its
                // request and response. This moves every later key four places past where a pure
                // triplet layout would put it.
                case 196:
                    return rpc.PBAllianceWarReportDetailPBWarDetailSerializer.Read((rpc.PBAllianceWarReportDetail.PBWarDetail)obj, reader);
                case 197:
                    return rpc.PBAllianceWarReportDetailPBWarEventSerializer.Read((rpc.PBAllianceWarReportDetail.PBWarEvent)obj, reader);
                // Key 198 sits between PBWarEvent and PBWarPlayer. Like 129, it is routed to _198
                // with obj uncast.
                case 198:
                    return _198(obj, reader);
                case 199:
                    return rpc.PBAllianceWarReportDetailPBWarPlayerSerializer.Read((rpc.PBAllianceWarReportDetail.PBWarPlayer)obj, reader);
                case 200:
                    return rpc.PBAllianceWarReportListSerializer.Read((rpc.PBAllianceWarReportList)obj, reader);
                case 201:
                    return rpc.PBAllianceWarReportListPBRequestSerializer.Read((rpc.PBAllianceWarReportList.PBRequest)obj, reader);
                case 202:
                    return rpc.PBAllianceWarReportListPBResponseSerializer.Read((rpc.PBAllianceWarReportList.PBResponse)obj, reader);
                // Key 203 adds PBWarSimpleView as a fourth entry in the PBAllianceWarReportList
                // run, so the next run, for selecting a player, starts at 204.
                case 203:
                    return rpc.PBAllianceWarReportListPBWarSimpleViewSerializer.Read((rpc.PBAllianceWarReportList.PBWarSimpleView)obj, reader);
                case 204:
                    return rpc.PBAllianceWarSelectPlayerSerializer.Read((rpc.PBAllianceWarSelectPlayer)obj, reader);
                case 205:
                    return rpc.PBAllianceWarSelectPlayerPBRequestSerializer.Read((rpc.PBAllianceWarSelectPlayer.PBRequest)obj, reader);
                case 206:
                    return rpc.PBAllianceWarSelectPlayerPBResponseSerializer.Read((rpc.PBAllianceWarSelectPlayer.PBResponse)obj, reader);
                case 207:
                    return rpc.PBAllianceWarViewPlayerSerializer.Read((rpc.PBAllianceWarViewPlayer)obj, reader);
                case 208:
                    return rpc.PBAllianceWarViewPlayerPBRequestSerializer.Read((rpc.PBAllianceWarViewPlayer.PBRequest)obj, reader);
                case 209:
                    return rpc.PBAllianceWarViewPlayerPBResponseSerializer.Read((rpc.PBAllianceWarViewPlayer.PBResponse)obj, reader);
                // Arena types begin at 210. PBArenaGrabFightMessage holds four keys, 210 to 213,
                // because its RewardArr follows the response.
                case 210:
                    return rpc.PBArenaGrabFightMessageSerializer.Read((rpc.PBArenaGrabFightMessage)obj, reader);
                case 211:
                    return rpc.PBArenaGrabFightMessagePBRequestSerializer.Read((rpc.PBArenaGrabFightMessage.PBRequest)obj, reader);
                case 212:
                    return rpc.PBArenaGrabFightMessagePBResponseSerializer.Read((rpc.PBArenaGrabFightMessage.PBResponse)obj, reader);
                case 213:
                    return rpc.PBArenaGrabFightMessageRewardArrSerializer.Read((rpc.PBArenaGrabFightMessage.RewardArr)obj, reader);
                // After RewardArr the triplets resume: 214 to 216 for finding opponents, 217 to
                // 219 for PVP fights and 220 to 222 for the arena shop exchange.
                case 214:
                    return rpc.PBArenaGrabFindOppsMessageSerializer.Read((rpc.PBArenaGrabFindOppsMessage)obj, reader);
                case 215:
                    return rpc.PBArenaGrabFindOppsMessagePBRequestSerializer.Read((rpc.PBArenaGrabFindOppsMessage.PBRequest)obj, reader);
                case 216:
                    return rpc.PBArenaGrabFindOppsMessagePBResponseSerializer.Read((rpc.PBArenaGrabFindOppsMessage.PBResponse)obj, reader);
                case 217:
                    return rpc.PBArenaPVPFightMessageSerializer.Read((rpc.PBArenaPVPFightMessage)obj, reader);
                case 218:
                    return rpc.PBArenaPVPFightMessagePBRequestSerializer.Read((rpc.PBArenaPVPFightMessage.PBRequest)obj, reader);
                case 219:
                    return rpc.PBArenaPVPFightMessagePBResponseSerializer.Read((rpc.PBArenaPVPFightMessage.PBResponse)obj, reader);
                case 220:
                    return rpc.PBArenaShopExchangeMessageSerializer.Read((rpc.PBArenaShopExchangeMessage)obj, reader);
                case 221:
                    return rpc.PBArenaShopExchangeMessagePBRequestSerializer.Read((rpc.PBArenaShopExchangeMessage.PBRequest)obj, reader);
                case 222:
                    return rpc.PBArenaShopExchangeMessagePBResponseSerializer.Read((rpc.PBArenaShopExchangeMessage.PBResponse)obj, reader);
                // Artifact messages fill 223 to 240 in six triplets, ending with the PBResponse of
                // PBArtifactStarLevelUpMessage at 240.
                case 223:
                    return rpc.PBArtifactDecomposeMessageSerializer.Read((rpc.PBArtifactDecomposeMessage)obj, reader);
                case 224:
                    return rpc.PBArtifactDecomposeMessagePBRequestSerializer.Read((rpc.PBArtifactDecomposeMessage.PBRequest)obj, reader);
                case 225:
                    return rpc.PBArtifactDecomposeMessagePBResponseSerializer.Read((rpc.PBArtifactDecomposeMessage.PBResponse)obj, reader);
                case 226:
                    return rpc.PBArtifactEnhanceMessageSerializer.Read((rpc.PBArtifactEnhanceMessage)obj, reader);
                case 227:
                    return rpc.PBArtifactEnhanceMessagePBRequestSerializer.Read((rpc.PBArtifactEnhanceMessage.PBRequest)obj, reader);
                case 228:
                    return rpc.PBArtifactEnhanceMessagePBResponseSerializer.Read((rpc.PBArtifactEnhanceMessage.PBResponse)obj, reader);
                case 229:
                    return rpc.PBArtifactLotteryMessageSerializer.Read((rpc.PBArtifactLotteryMessage)obj, reader);
                case 230:
                    return rpc.PBArtifactLotteryMessagePBRequestSerializer.Read((rpc.PBArtifactLotteryMessage.PBRequest)obj, reader);
                case 231:
                    return rpc.PBArtifactLotteryMessagePBResponseSerializer.Read((rpc.PBArtifactLotteryMessage.PBResponse)obj, reader);
                case 232:
                    return rpc.PBArtifactStarAttrRandomMessageSerializer.Read((rpc.PBArtifactStarAttrRandomMessage)obj, reader);
                case 233:
                    return rpc.PBArtifactStarAttrRandomMessagePBRequestSerializer.Read((rpc.PBArtifactStarAttrRandomMessage.PBRequest)obj, reader);
                case 234:
                    return rpc.PBArtifactStarAttrRandomMessagePBResponseSerializer.Read((rpc.PBArtifactStarAttrRandomMessage.PBResponse)obj, reader);
                case 235:
                    return rpc.PBArtifactStarAttrSelectMessageSerializer.Read((rpc.PBArtifactStarAttrSelectMessage)obj, reader);
                case 236:
                    return rpc.PBArtifactStarAttrSelectMessagePBRequestSerializer.Read((rpc.PBArtifactStarAttrSelectMessage.PBRequest)obj, reader);
                case 237:
                    return rpc.PBArtifactStarAttrSelectMessagePBResponseSerializer.Read((rpc.PBArtifactStarAttrSelectMessage.PBResponse)obj, reader);
                case 238:
                    return rpc.PBArtifactStarLevelUpMessageSerializer.Read((rpc.PBArtifactStarLevelUpMessage)obj, reader);
                case 239:
                    return rpc.PBArtifactStarLevelUpMessagePBRequestSerializer.Read((rpc.PBArtifactStarLevelUpMessage.PBRequest)obj, reader);
                case 240:
                    return rpc.PBArtifactStarLevelUpMessagePBResponseSerializer.Read((rpc.PBArtifactStarLevelUpMessage.PBResponse)obj, reader);
                // PBBaseMessage at 241 is read by itself. The following key goes to a helper, and
                // battle types start at 243.
                case 241:
                    return rpc.PBBaseMessageSerializer.Read((rpc.PBBaseMessage)obj, reader);
                // Key 242, like 129 and 198, passes obj uncast to _242.
                case 242:
                    return _242(obj, reader);
                // Battle fight and battle replay take 243 to 248 as two triplets. The VIP reward
                // purchase follows at 249 to 251 and the icon change at 252 to 254.
                case 243:
                    return rpc.PBBattleFightMessageSerializer.Read((rpc.PBBattleFightMessage)obj, reader);
                case 244:
                    return rpc.PBBattleFightMessagePBRequestSerializer.Read((rpc.PBBattleFightMessage.PBRequest)obj, reader);
                case 245:
                    return rpc.PBBattleFightMessagePBResponseSerializer.Read((rpc.PBBattleFightMessage.PBResponse)obj, reader);
                case 246:
                    return rpc.PBBattleReplayMessageSerializer.Read((rpc.PBBattleReplayMessage)obj, reader);
                case 247:
                    return rpc.PBBattleReplayMessagePBRequestSerializer.Read((rpc.PBBattleReplayMessage.PBRequest)obj, reader);
                case 248:
                    return rpc.PBBattleReplayMessagePBResponseSerializer.Read((rpc.PBBattleReplayMessage.PBResponse)obj, reader);
                case 249:
                    return rpc.PBBuyVipRewardMessageSerializer.Read((rpc.PBBuyVipRewardMessage)obj, reader);
                case 250:
                    return rpc.PBBuyVipRewardMessagePBRequestSerializer.Read((rpc.PBBuyVipRewardMessage.PBRequest)obj, reader);
                case 251:
                    return rpc.PBBuyVipRewardMessagePBResponseSerializer.Read((rpc.PBBuyVipRewardMessage.PBResponse)obj, reader);
                case 252:
                    return rpc.PBChangeIconMessageSerializer.Read((rpc.PBChangeIconMessage)obj, reader);
                case 253:
                    return rpc.PBChangeIconMessagePBRequestSerializer.Read((rpc.PBChangeIconMessage.PBRequest)obj, reader);
                case 254:
                    return rpc.PBChangeIconMessagePBResponseSerializer.Read((rpc.PBChangeIconMessage.PBResponse)obj, reader);
                // Key 255 is the last case and reads only the outer PBChangePasswordMessage. Its
                // PBRequest and PBResponse have no key in this switch, so they cannot be read
                // through this method.
                case 255:
                    return rpc.PBChangePasswordMessageSerializer.Read((rpc.PBChangePasswordMessage)obj, reader);
                // Every key below 128 or above 255, including negative keys, lands here. Null is
                // returned without touching obj or reader, so the caller must check for null
                // before using the result.
                default:
                    return null;
            }
        }

    }
}
