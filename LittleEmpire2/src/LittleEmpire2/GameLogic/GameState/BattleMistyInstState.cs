/*
 * Runs one stage of the misty instance, reading stage, scene, saved formation and hero status live
 * from the user's mistyInstance view data. A nonzero InviteId marks a battle fought to help a
 * friend. In that case the saved formation and stored HP/energy are ignored and formation slot 0
 * is used. In the player's own run with a saved formation, heroes are placed from it and the fight
 * starts by itself after the camera move. OnFight locks the stage on the server before starting,
 * and the finish coroutine waits for the server's reply to the sent outcome.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.UI;
using VALRORIO;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;
using view;
using LittleEmpire2.Base.Sound;
using Assets.Scripts.Battle;

namespace LittleEmpire2.GameLogic.GameState
{
    public class BattleMistyInstState : BattleTypeState
    {
        public long InviteId;
        /// <summary>
        /// Flat constraint data for the next battle; CreateConstrains consumes it once and then
        /// clears it.
        /// </summary>
        public List<int> Constrains;

        private PBViewMistyInstance mistyData
        {
            get
            {
                return App.Game.DataSysMgr.DataSysUser.ViewUser.mistyInstance;
            }
        }

        private bool isHelpFriendBattle
        {
            get
            {
                return InviteId != 0;
            }
        }

        public override string GetSceneName()
        {
            // Falls back to "zc01" when the stage has no scene.
            if (!string.IsNullOrEmpty(mistyData.scene))
                return mistyData.scene;
            else
                return "zc01";
        }

        public override bool IsRepeatScene()
        {
            return true;
        }

        public override bool ShowWinTerms()
        {
            return true;
        }


        public override BattleConstrains CreateConstrains()
        {
            if (Constrains != null)
            {
                int[][] input = PlaybackElem.ToIntsInts(Constrains.ToArray());
                // Cleared so that later battles fall back to the base constraints unless new data
                // is assigned.
                Constrains = null;
                BattleConstrains cons = new BattleConstrains(input);
                return cons;
            }
            else
                return base.CreateConstrains();
        }

        public override void InitCamera()
        {
            EmbattleOperation operationMgr = App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation;
            battle3DState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eViewMyArmy, false, () =>
            {
                // Runs once the camera reaches the army. With a saved formation, input and grids
                // are locked and the fight is started with a delay.
                if (!isHelpFriendBattle && HaveMistyFormation())
                {
                    operationMgr.PreventInputAction = true;
                    operationMgr.HideBattleGrids();
                    BattleMainFrame.Instance.CallWapperFunction("DelayDoFight");
                    battle3DState.ShowPrepareBattleUI(false); 
                }
            });
        }

        public override void LoadLeftArmyFormation()
        {
            if (!isHelpFriendBattle && HaveMistyFormation())
                LoadMistyFormation();
            else
                battle3DState.LoadFormation(0);
        }

        private bool HaveMistyFormation()
        {
            return mistyData.fightHero.Count > 0;
        }

        private void LoadMistyFormation()
        {
            battle3DState.ClearFormation();

            DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser; 
            // fightHero is read as triples of hero gid and two grid values passed to
            // PutOneWarrior. For example, [101,2,3,205,1,4] with deadHero [205] places only hero
            // 101 at (2,3). Heroes without config or not owned by the player are skipped too.
            for (int i = 0; i < mistyData.fightHero.Count; i += 3)
            {
                int gid = mistyData.fightHero[i];
                if (mistyData.deadHero.FindIndex(e => e == gid) != -1)
                    continue;
                PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(gid);
                if (heroConf == null) continue;
                PBViewHero playerHero = dataUser.GetViewHeroByGid(gid);
                if (playerHero == null) continue;

                (App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation).PutOneWarrior(mistyData.fightHero[i + 1], mistyData.fightHero[i + 2],
                    heroConf, new SelectCharacterIDs(playerHero.id, gid));
            }
        }

        public override void CompleteLeftArmyHeroInfo(HeroInfo hero)
        {
            // pvp type will not update hero state
            if (isHelpFriendBattle)
                return;

            // heroInfo is searched for the hero type, and the two values after it are taken as HP
            // and energy, e.g. [101,500,30] gives hero 101 500 HP and 30 energy. The bound check
            // skips a match too near the end.
            int index = mistyData.heroInfo.FindIndex(e => e == hero.Type);
            if (index >= 0 && index + 2 < mistyData.heroInfo.Count)
            {
                hero.serverHp = mistyData.heroInfo[index + 1];
                hero.serverEnergy = mistyData.heroInfo[index + 2];
            }
        }

        public override void OnFight()
        {
            // Formation saving and the fight start run only in the callback, after the server lock
            // for this stage and invite.
            HttpMistyInstSender.SendPBMistyInstanceLockMessage(() =>
            {
                DataSysFormantion formation = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FORMATION) as DataSysFormantion;
                formation.SaveFormationToDisk(0, false);
                battle3DState.StartInstanceFight();
            }, mistyData.currentStage, InviteId);
        }

        public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
        {
            // The outcome is sent as 0 for a left win and 1 for a loss.
            HttpMistyInstSender.SendPBMistyFightMessage(playback, battleMgr.Result.IsLeftWin ? 0 : 1, mistyData.currentStage, InviteId);
            Battle3DState.BattleResultMessageBack = false;
        }

        public override IEnumerator BattleFinishLaterCoroutine()
        {
            // After a 3 s pause this polls once per frame until the server reply sets the flag,
            // stopping if the battle state is no longer active. The network wait is shown unless
            // GUI frame 305 is active.
            yield return new WaitForSeconds(3f);
            while (!Battle3DState.BattleResultMessageBack)
            {
                if (App.Game.GameStateMgr.ActiveState != battle3DState)
                    yield break;
                if (!App.Game.GUIFrameMgr.IsActive(305))
                    UICommon.ShowNetWait(false);
                yield return true;
            }
            battle3DState.SetBattleStateToIdle();
            // On a result error the game goes back through login and the error flag is reset; the
            // result screen is shown only on success.
            if (Battle3DState.BattleResultError)
            {
                UICommon.OnLogin(true);
                Battle3DState.BattleResultError = false;
            }
            else
                battle3DState.ShowBattleResult();
        }
    }
}
