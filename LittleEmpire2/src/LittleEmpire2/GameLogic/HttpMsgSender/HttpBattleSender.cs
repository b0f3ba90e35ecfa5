/*
 * Builds battle requests for the server and sends them through App.HttpManager. Some go out
 * fire-and-forget with Request(new HttpMsg(...)); others use SendMessage with a delegate that
 * receives the reply. Each method asks HttpMessageBuilder for a typed message, fills its request
 * fields, and wraps it in an rpc.PBBaseMessage whose action value is set together with the
 * matching payload field. Several senders share static state on Battle3DState:
 * RaidInstancePrepareRequest stores the raid type that RaidInstanceFightRequest later reads, and
 * InstanceFightRequest reads the current level config and writes back the star rating it computes.
 * Hero layouts for fight reports come from DataSysPlayBackData.fightHeros.
 */
using System;
using LittleEmpire2.Base.NetWork;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgHandle;
using System.Text;
using UnityEngine;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
	class HttpBattleSender
	{
		public HttpBattleSender()
		{
		}

		/// <summary>
		/// Sends the given formation fire-and-forget; no delegate is attached, so nothing in this
		/// method reacts to the reply.
		/// </summary>
		public static void SendLayoutArmyMessageRequset(view.PBViewLayout formantion)
		{
			var layoutArmyMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBLayoutArmyMessage>();
			layoutArmyMessage.request.layout = formantion;

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.LayoutArmy;
			baseMessage.layoutArmy = layoutArmyMessage;
			App.HttpManager.Request(new HttpMsg(baseMessage));
		}

		public static void SendArenaPVPFightMessageRequset(long oppid, view.PBViewLayout formantion, long mailID)
		{
            DataSysWarrior wao = App.Game.DataSysMgr.GetDataSys(DataSysMgr.DataSysType.Warrior) as DataSysWarrior;

			var arenaPVPFightMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBArenaPVPFightMessage>();
			arenaPVPFightMessage.request.oppId = oppid;
			arenaPVPFightMessage.request.layout = formantion;
			// A mailID of -1 leaves request.mailId unset; any other value, including 0, is written
			// into the request.
			if (mailID != -1)
			{
				arenaPVPFightMessage.request.mailId = mailID;
			}

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.ArenaPVPFight;
			baseMessage.arenaPVPFight = arenaPVPFightMessage;
			App.HttpManager.Request(new HttpMsg(baseMessage));

		    StringBuilder skillstr = new StringBuilder();
            StringBuilder runestr = new StringBuilder();
            arenaPVPFightMessage.request.skill.ForEach(skill => skillstr.AppendFormat(" {0} ",  skill));
            arenaPVPFightMessage.request.rune.ForEach(rune => runestr.AppendFormat(" {0} ",  rune));
		}

        /// <summary>
        /// 副本准备。
        /// </summary>
		public static void InstancePrepareRequest(int levelID)
		{
		    // The artifact synthesis frame caches its stack only when it is currently active, and
		    // it does so before the prepare request is sent.
		    if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ArtifactSynthesisFrame))
		    {
                ArtifactSynthesisFrame.Instance.CacheStack();
		    }

			var instancePrepareMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBInstancePrepareMessage>();
			instancePrepareMessage.request.levelId = levelID;

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.InstancePrepare;
			baseMessage.instancePrepare = instancePrepareMessage;
			App.HttpManager.Request(new HttpMsg(baseMessage));
		}

        /// <summary>
        /// 副本战斗。
        /// </summary>
		public static void InstanceFightRequest(VALRORIO.Data.PlaybackData playback, VALRORIO.Data.BattleResult result)
		{
			var instanceFightMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBInstanceFightMessage>();
			// The Specified flag has to be set for the optional instanceMd5 field to be written;
			// its value comes from HttpMessageBuilder.MockupChecksum, not from the level data.
			instanceFightMessage.commonRequest.instanceMd5Specified = true;
			instanceFightMessage.commonRequest.instanceMd5 = HttpMessageBuilder.MockupChecksum;
			// The level comes from Battle3DState.CurrInstanceLevelConfig rather than from a
			// parameter, so that config must already describe the fought level when this is
			// called.
			instanceFightMessage.request.levelId = Battle3DState.CurrInstanceLevelConfig.LevelID;
			instanceFightMessage.request.playback = playback;
			instanceFightMessage.request.type = result.IsLeftWin ? rpc.PBResultType.eLeftWin : rpc.PBResultType.eRightWin;
			instanceFightMessage.request.heroLayoutData.AddRange(DataSysPlayBackData.fightHeros);

			// Stars depend only on heroes among the left side's dead warriors: losing none gives
			// 3, one gives 2, and two or more give 1. For example, four dead left warriors of
			// which one is a hero yields 2 stars; deaths of ordinary units never lower the rating.
			int deadCount = 0;
			foreach (VALRORIO.Data.WarriorInfo info in result.LeftDeadWarriors)
			{
				if (info.IsHero)
				{
					++deadCount;
				}
			}
			if (deadCount == 0)
				instanceFightMessage.request.star = 3;
			else if (deadCount == 1)
				instanceFightMessage.request.star = 2;
			else
				instanceFightMessage.request.star = 1;

			// The computed star count is copied to Battle3DState so that other code can read it
			// without holding this message.
			Battle3DState.InstanceStar = instanceFightMessage.request.star;

			// Time.time counts seconds since the game started and the cast truncates it, so a
			// fight ending at 125.8 s gets battleId 125; two fights ending within the same second
			// share an id.
			instanceFightMessage.request.battleId = (int)Time.time;

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.InstanceFight;
			baseMessage.instanceFight = instanceFightMessage;
			App.HttpManager.Request(new HttpMsg(baseMessage));
		}

        /// <summary>
        /// 魔塔副本战斗准备。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="difficulty"></param>
        /// <param name="instnum"></param>
		public static void RaidInstancePrepareRequest(int type, int difficulty, int instnum)
		{
			// The raid type is kept on Battle3DState because RaidInstanceFightRequest sends it
			// back as request.type; the difficulty passed here is sent but not stored.
			Battle3DState.CurrRaidType = type;

			var instancePrepareMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBRaidInstancePrepareMessage>();
			instancePrepareMessage.request.type = type;
			instancePrepareMessage.request.difficulty = difficulty;

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.RaidInstancePrepare;
			baseMessage.raidInstancePrepare = instancePrepareMessage;
			App.HttpManager.Request(new HttpMsg(baseMessage));
		}

        /// <summary>
        /// 魔塔副本战斗。
        /// </summary>
		public static void RaidInstanceFightRequest(VALRORIO.Data.PlaybackData playback, bool leftWin)
		{
			var instanceFightMessage = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBRaidInstanceFightMessage>();
			// Reads the type stored by RaidInstancePrepareRequest, so the prepare call must come
			// first for the fight to report the right raid.
			instanceFightMessage.request.type = Battle3DState.CurrRaidType;
			instanceFightMessage.request.playback = playback;
			instanceFightMessage.request.resultType = leftWin ? rpc.PBRaidInstanceFightMessage.PBResultType.eLeftWin : rpc.PBRaidInstanceFightMessage.PBResultType.eRightWin;
			instanceFightMessage.request.heroLayoutData.AddRange(DataSysPlayBackData.fightHeros);
			// Difficulty is read from Battle3DState.RaidInstanceDifficulty, which
			// RaidInstancePrepareRequest does not assign.
			instanceFightMessage.request.difficulty = Battle3DState.RaidInstanceDifficulty;

			var baseMessage = new rpc.PBBaseMessage();
			baseMessage.action = rpc.PBBaseMessage.Action.RaidInstanceFight;
			baseMessage.raidInstanceFight = instanceFightMessage;
			App.HttpManager.Request(new HttpMsg(baseMessage));
		}

        /// <summary>
        /// 精英副本战斗。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="version"></param>
		public static void EliteInstancePrepareRequest( int id, int version)
		{
        }

        /// <summary>
        /// 精英副本战斗。
        /// </summary>
        /// <param name="playback"></param>
        /// <param name="leftWin"></param>
        /// <param name="levelID"></param>
		public static void EliteInstanceFightRequest( VALRORIO.Data.PlaybackData playback, bool leftWin, int levelID)
		{
		}

        /// <summary>
        /// 世界BOSS挑战。
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="successCallback"></param>
        public static void WorldBossFightRequest(int gid, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> successCallback)
        {
            var dataSysFormantion = App.Game.DataSysMgr.GetDataSys(DataSysMgr.DataSysType.Formantion) as DataSysFormantion;
            // The NormalPvE formation is saved through the formation data system, and the layout
            // it returns is the one sent. The boss fight therefore always uses the player's
            // current normal PvE lineup.
            view.PBViewLayout formantion = dataSysFormantion.SaveFormationToDisk(FormationIdx.NormalPvE, true, null);
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBWorldBossFightMessage>();

            message.request.gid = gid;
            message.request.layout = formantion;

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.WorldBossFight;
            baseMessage.worldBossFight = message;
            // The caller's delegate is handed straight to SendMessage; this method does no
            // response processing of its own.
            App.HttpManager.SendMessage(baseMessage, successCallback);
        }

        /// <summary>
        /// 世界BOSS战斗回放。
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="successCallback"></param>
        public static void WorldBossReplayRequest(int gid, Action<int> successCallback)
        {
            var message = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBWorldBossReplayMessage>();
            message.request.gid = gid;

            var baseMessage = new rpc.PBBaseMessage();
            baseMessage.action = rpc.PBBaseMessage.Action.WorldBossReplay;
            baseMessage.worldBossReplay = message;

            // On a successful reply, a positive queueSize is passed to successCallback, if one was
            // given. A queueSize of 0 or less is instead handed to
            // HttpBattleHandle.HandleWorldBossFightMessage as a fight result. A failed reply
            // triggers neither path.
            App.HttpManager.SendMessage(baseMessage, (req, res) =>
            {
                var replayMsg = res.worldBossReplay;
                if (replayMsg.commonResponse.success)
                {
                    if (replayMsg.response.queueSize > 0)
                    {
                        if (successCallback != null)
                            successCallback(replayMsg.response.queueSize);
                    }
                    else
                    {
                        HttpBattleHandle.HandleWorldBossFightMessage(res);
                    }
                }
            });
        }
    }
}
