/*
 * Runs tower-raid battles. The scene name and battle constraints are read from InstanceConfig, so
 * it must be set before the battle loads. When a fight ends, a left-side win sends the playback
 * and the fighting heroes to the server. A loss builds its summary locally instead. Quitting
 * resets the camera and frames, clears logic objects and switches back to city music.
 */
using UnityEngine;
using System.Collections;
using VALRORIO;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using System.Collections.Generic;
using SoundMusic = LittleEmpire2.Base.Sound.MusicResources;

namespace LittleEmpire2.GameLogic.GameState
{
    //勇者之塔 爬塔战斗
    public class BattleTowerRaidState : BattleTypeState
    {
        public TowerRaidInstanceConfig InstanceConfig { set; get; }

        public BattleTowerRaidState() { }

        public override string GetSceneName()
        {
            return InstanceConfig.Scene;
        }

        public override bool IsRepeatScene()
        {
			return true;
        }

        public override bool ShowWinTerms()
        {
            return true;
        }

        public override int GetCurrentSceneColorIndex()
        {
            return 0;
        }

        public override void ChangeColorIndex()
        {
        }

        public override void LoadPlayback(PlaybackData playbackData)
        {
            this.battle3DState.Launch(playbackData);
        }

        public override BattleConstrains CreateConstrains()
        {
			// Converts the configured constraint list into a jagged int array, which is the form
			// the BattleConstrains constructor takes.
			int[][] constrainData = PlaybackElem.ToIntsInts(InstanceConfig.constrainData.ToArray());
			BattleConstrains constrains = new BattleConstrains(constrainData);
            return constrains;
        }

        public override void OnBattleQuit()
        {
            // Unity's StartCoroutine runs the body up to its first yield at once, so the camera
            // reset and the frame pop happen before the logic objects are destroyed.
            this.battle3DState.StartCoroutine(battleQuitLater());
            App.Game.LogicSceneMgr.DestroyLogicObjsByType(300);
            App.SoundMgr.PlayBkMusic(SoundMusic.city);
        }

        IEnumerator battleQuitLater()
        {
            App.Game.LogicSceneMgr.Camera.DeactiveCameraAI();
            this.battle3DState.ResetBattleCamera();
            App.Game.GUIFrameMgr.PopStoreFrame();
            PlayerUpgradeFrame.Instance.TryToShow();
            yield return null;
        }

        public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
        {
            // Only a win is reported to the server. The flag is cleared so the result counts as
            // not yet returned.
            if (battleMgr.Result.IsLeftWin)
            {
               HttpTowerRaidSender.SendTowerRaidFightRequset(InstanceConfig.InstanceID, playback, LittleEmpire2.GameLogic.DataSystem.DataSysPlayBackData.fightHeros,battleMgr.Result.IsLeftWin);
               Battle3DState.BattleResultMessageBack = false;
            }
            else
            {
                // No request is sent on a loss, so the result is marked as already back.
                Battle3DState.BattleResultMessageBack = true;
                // The summary is built on the client and carries only leftWin, which is false
                // here.
                BattleResultFrame.Summary = new view.PBBattleSummaryMessage{ leftWin = battleMgr.Result.IsLeftWin };
            }
        }

        
        public override void Update()
        {
        }
    }

}
