/*
 * Cross-server arena battle with the same PvP flags as the arena state, its own scene, a fixed
 * opponent gender of 1 and the static CurOpp as opponent. OnFight saves formation slot 0 and sends
 * it with CurOpp.userId. On a successful response it copies the summary, score change, win count,
 * grading change and rank flags into static fields of BattleResultFrame and CrossPvpEntryFrame,
 * then caches the playback. Quitting destroys warriors, plays city music and switches straight to
 * the home state.
 */
using UnityEngine;

using VALRORIO;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.Operation;
using rpc;
using view;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.GameState
{
public class BattleCrossArenaState : BattleTypeState
{
    /// <summary>
    /// Must hold the opponent before OnFight runs, because OnFight reads its userId.
    /// </summary>
    public static PBViewForwardBattleOpponent CurOpp;

    public BattleCrossArenaState() : base() { }

    public override string GetSceneName()
    {
        return "Tzzc06";
    }

    public override bool IsZeroMaxColumn()
    {
        return true;
    }

    public override bool IsPvPState()
    {
        return true;
    }

    public override bool LockAutoSkill()
    {
        return true;
    }

    public override bool ShowSkipBattle()
    {
        return true;
    }

    public override int GetCurrentSceneColorIndex() { return 0; }

    public override int GetOpponentGender()
    {
        return 1;
    }

    public override void ChangeColorIndex() { }

    public override void WarriorRunToTherePosition()
    {
        battle3DState.DefaultPrepareReplay();
    }

    public override void LoadPlayback(PlaybackData playbackData)
    {
        battle3DState.CreateArmys(playbackData, true);
    }

    public override void AllResReadyNotify()
    {
        battle3DState.BeginBattlePre();
    }

    public override void OnBattleQuit()
    {
        App.Game.LogicSceneMgr.DestroyLogicObjsByType(LogicObjTypeID.OT_WARRIOR);
        App.SoundMgr.PlayBkMusic(LittleEmpire2.Base.Sound.MusicResources.city);
        // Unlike the arena state, quitting here leaves the battle by switching directly to the
        // home state.
        App.Game.GameStateMgr.SwitchTo((int)GameStateID.ST_HOME, new HomeStateParam(), true, false);
    }

    public override void OnFight()
    {
        DataSysFormantion dataSysFormantion = (App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FORMATION) as DataSysFormantion);
        view.PBViewLayout layOut = dataSysFormantion.SaveFormationToDisk(0, true);
        HttpCrossPvpSender.SendBattleFightRequset(layOut, CurOpp.userId,
            (req, res) =>
            {
                PBForwardBattleFightMessage fightResult = res.forwardBattleFight;
                if (fightResult.commonResponse.success)
                {
                    BattleResultFrame.Summary = fightResult.response.summary;
                    CrossPvpEntryFrame.ShowCrossPvpUpgrade = fightResult.response.danGradingChangeState;
                    // A newRank of 0 sets neither flag. For example, newRank 12 sets EnterTop16
                    // and newRank 20 sets OutOfTop16. Neither flag is reset here, so an earlier
                    // true value stays.
                    if (fightResult.response.newRank != 0 && fightResult.response.newRank <= 16)
                    {
                        CrossPvpEntryFrame.EnterTop16 = true;
                    }
                    if (fightResult.response.newRank > 16)
                    {
                        CrossPvpEntryFrame.OutOfTop16 = true;
                    }
                    BattleResultFrame.CrossPvpDeltaScore = fightResult.response.scoreDelta;
                    BattleResultFrame.CrossPvpWinCount = fightResult.response.winCount;
                    BattleResultFrame.danGradingChangeState = fightResult.response.danGradingChangeState;

                    (App.Game.GameStateMgr.ActiveState as Battle3DState).CachePlaybackAsset(fightResult.response.playback);
                }
            });
    }

    public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
    {
        // Only the result flag is set; the response data was already stored by the OnFight
        // callback.
        Battle3DState.BattleResultMessageBack = true;
    }

    public override void Update()
    {

    }
}
}
