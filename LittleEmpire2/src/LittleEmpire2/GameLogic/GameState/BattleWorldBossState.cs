/*
 * Runs world-boss battles on a fixed scene, with auto skill locked and a skip button shown. The
 * boss HP bar follows the first hero of the enemy side. OnFight sends a fight request for
 * CurrentGid. On success it starts waitForReplay, which opens a progress wait, pauses one second
 * and then requests the replay. Each replay reply runs handleWorldbossFightQueue, and that starts
 * waitForReplay again. The battle's end only marks the result as returned;
 * BattleFinishLaterCoroutine then opens the result frame.
 */
using UnityEngine;
using System.Collections;
using VALRORIO;
using InstHero = VALRORIO.Hero;
using rpc;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;

namespace LittleEmpire2.GameLogic.GameState
{
    using EBattleCameraMove = Battle3DState.EBattleCameraMoveType;
    /// <summary>
    /// 世界BOSS玩法
    /// </summary>
    public class BattleWorldBossState : BattleTypeState
    {
        public int CurrentGid;
        private PlaybackData lastPlayback;
        public BattleWorldBossState(){}

        public override string GetSceneName()
        {
            return "zc06";
        }

        public override bool LockAutoSkill()
        {
            return true;
        }

        public override bool ShowSkipBattle()
        {
            return true;
        }

        public override bool ShowBossHPBarStatic(out Warrior warrior)
        {
			BattleManager battleMgr = battle3DState.GetBattleManager();
			// When IsRevertShow is true, the boss is drawn on the left, so the left army is used.
			Army army = battleMgr.IsRevertShow ? battleMgr.LeftArmy : battleMgr.RightArmy;
			// Requires at least one hero in that army; Heros[0] throws if it is empty.
			InstHero hero = army.Heros[0];
			warrior = hero;
            return true;
        }

        public override void WarriorRunToTherePosition()
        {
            this.battle3DState.DefaultPrepareReplay();
        }
        #region REPLAY Data 请求战报

        public override void LoadPlayback(PlaybackData playbackData)
        {
            battle3DState.CreateArmys(playbackData, true);
        }

        public override void AllResReadyNotify()
        {
            battle3DState.BeginBattlePre();
        }
        #endregion

        public override void OnFight()
        {
            // A failed response does nothing, so no replay is requested.
            HttpBattleSender.WorldBossFightRequest(CurrentGid, (PBBaseMessage req, PBBaseMessage res) =>
            {
                PBWorldBossFightMessage msg = res.worldBossFight;
                if (msg.commonResponse.success)
                {
                    battle3DState.StartCoroutine(waitForReplay());
                }
            });
            
        }

        IEnumerator waitForReplay()
        {
            ProgressWaitFrame.Open(1);
            // The one-second pause runs between the progress frame opening and the replay request.
            yield return new WaitForSeconds(1f);
            HttpBattleSender.WorldBossReplayRequest(CurrentGid, handleWorldbossFightQueue);
        }

        public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
        {
            // No request is sent at the end, so the result is marked as already back.
            Battle3DState.BattleResultMessageBack = true;
        }

        private void handleWorldbossFightQueue(int queue)
        {
            // The net-wait indicator is hidden only when the NetWaitUIFrame is not active.
            if (!App.Game.GUIFrameMgr.IsActive(GUIFrameID.NetWaitUIFrame)){
                UICommon.ShowNetWait(false);
            }
            // Starts the same coroutine again, so every reply leads to another replay request one
            // second later.
            battle3DState.StartCoroutine(waitForReplay());
        }

        /// <summary>
        /// Overrides the base wait: after one second it shows the replay's result, whose confirm
        /// leaves the battle.
        /// </summary>
        public override IEnumerator BattleFinishLaterCoroutine()
        {
            yield return new WaitForSeconds(1);
            // The battle is set to idle before the result frame opens.
            battle3DState.SetBattleStateToIdle();
            App.Game.GUIFrameMgr.Active(GUIFrameID.WorldBossResultFrame);
        }
    }
}
