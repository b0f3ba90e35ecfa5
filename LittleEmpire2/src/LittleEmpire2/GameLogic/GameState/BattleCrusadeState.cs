/*
 * Drives a series of crusade fights, including 1v1 stages, from formation loading through each
 * fight to the end of the series. LoadLeftArmyFormation chooses between the crusade layout, a
 * single chosen hero and saved formation slot 0. OnBattleFinish records each result with
 * DataSysPlayback and collects a buff id. BattleFinishLaterCoroutine then opens the 1v1 frame for
 * the next playback, moves on to the next battle, or ends the series. After a won 1v1 stage,
 * justFinish1v1 makes the next LoadPlayback run a scripted sequence in which the shown enemies
 * die, instead of launching a playback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using config;
using VALRORIO;
using VALRORIO.Data;

using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.LogicObjs;
using view;
using rpc;

namespace LittleEmpire2.GameLogic.GameState
{
public class BattleCrusadeState : BattleTypeState
{
    /// <summary>
    /// Filled by AddCrusadeResultAndCheckFinish on each finish and handed to Battle1V1Frame before
    /// the next fight opens.
    /// </summary>
    private List<Pair<int, bool>> lastDeads = new List<Pair<int, bool>>();
    /// <summary>
    /// Set by OnBattleFinish when the series is not over. BattleFinishLaterCoroutine reads it to
    /// choose between the 1v1 frame and the end-of-fight path.
    /// </summary>
    bool haveNextPlayback;
    bool isLeftWin;
    /// <summary>
    /// Set after a won 1v1 stage and consumed by LoadPlayback. While it is set, GetOpponentGender
    /// reads an earlier stage's opponent.
    /// </summary>
    bool justFinish1v1;
    /// <summary>
    /// Right-side warriors copied from DataSysPlayback during 1v1 preparation or in OnFight.
    /// LoadRight1v1Heros places up to three of them.
    /// </summary>
    List<WarriorInfo> Right1v1Army;
    /// <summary>
    /// Temporary enemies created only for display. Simulate1v1Success waits for their GameObjects,
    /// then kills and destroys them.
    /// </summary>
    List<LogicObj> RightTempArmy = new List<LogicObj>();

    /// <summary>
    /// Holds one buff id per finished fight. It is sent with the series results and cleared once
    /// the series ends.
    /// </summary>
    List<int> pvpBuffs = new List<int>();

    public BattleCrusadeState() : base() { }

    public override string GetSceneName()
    {
        // The inner block has no condition, so the scene name is always "zc01".
        string sceneName = string.Empty;
        {
            sceneName = "zc01";
        }
        return sceneName;
    }

    public override bool IsZeroMaxColumn()
    {
        // Only a running 1v1 crusade battle uses zero max column.
        if (battle3DState.IsCrusade1v1Battle())
        {
            return true;
        }
        return false;
    }

    public override bool ShowSkipBattle()
    {
        return true;
    }

    public override int GetOpponentGender()
    {
        DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
        if (battle3DState.IsCrusade1v1Battle())
        {
            var op = dataSysUser.GetCurrentCrusadeOpponent();
            return op.sex;
        }

        if (justFinish1v1)
        {
            // Reads the opponent at currentStage - 2, so currentStage 5 gives opponets[3]. A
            // currentStage below 2 would give a negative index.
            var op = dataSysUser.ViewUser.crusade.opponets[dataSysUser.ViewUser.crusade.currentStage - 2];
            return op.sex;
        }

        // Outside both 1v1 cases the gender is 0.
        return 0;
    }

    public override bool IsRepeatScene()
    {
        int levelType = App.Game.DataSysMgr.DataSysUser.GetCurrentCrusadeLevelType();
        var playback = App.Game.DataSysMgr.DataSysPlayback;
        // Level type 2 repeats the scene only outside a challenge, and type 1 always repeats it.
        // Every other level type returns false.
        if (levelType == 2 && !playback.InChallenge)
        {
            return true;
        }

        if (levelType == 1) // 1 V 1
        {
            return true;
        }

        return false;
    }

    public override int GetCurrentSceneColorIndex() { return 0; }

    public override void ChangeColorIndex() { }

    public override void InitCamera()
    {
        EmbattleOperation embattleOperation = App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation;
        // Preparing a 1v1 stage moves the camera at once. Otherwise the camera first pans to the
        // player's army, and the callback then hides the grids, calls DelayDoFight and hides the
        // prepare UI for a 1v1 fight or a saved crusade layout.
        if (battle3DState.IsPrepareCrusade1v1Battle())
        {
            embattleOperation.PreventInputAction = true; // prevent long press on hiden BattleGrids to change formation
            embattleOperation.HideBattleGrids();
            battle3DState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eNormal, true);
        }
        else
        {
            battle3DState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eViewMyArmy, false, () =>
                {
                    if (battle3DState.IsCrusade1v1Battle() || HaveCrusadeFormation())
                    {
                        embattleOperation.PreventInputAction = true; // prevent long press on hiden BattleGrids to change formation
                        embattleOperation.HideBattleGrids();
                        BattleMainFrame.Instance.CallWapperFunction("DelayDoFight");

                        battle3DState.ShowPrepareBattleUI(false);
                    }
                });
        }
    }

    public override bool PreCheckHaveThisWarrior(long id, int gid)
    {
        DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
        PBViewCrusade crusade = dataSysUser.ViewUser.crusade;
        // A hero that died earlier in the crusade is rejected even when owned.
        if (crusade.deadHeros.Contains(gid))
        {
            return false;
        }

        // The id must match one of the user's heroes; -1 from FindIndex means none does.
        int index = dataSysUser.ViewUser.heroes.FindIndex(hero => hero.id == id);
        if (index == -1)
        {
            return false;
        }

        return true;
    }

    public override void LoadLeftArmyFormation()
    {
        // The cases are checked in order. Preparing a 1v1 stage loads the crusade layout plus up
        // to three right-side display enemies and the challenge UI. A running 1v1 fight places
        // only the selected hero at (3, 2) on a cleared grid. Otherwise a saved crusade layout is
        // loaded, and failing that, formation slot 0.
        if (battle3DState.IsPrepareCrusade1v1Battle())
        {
            LoadCrusadeFormation();
            DataSysPlayBackData playback = App.Game.DataSysMgr.DataSysPlayback;
            Right1v1Army = playback.GetAllRightWarriors();
            // The sort key is 1 for Type 20000000 and 0 otherwise, grouping those entries at one
            // end as the CompareChain settings decide. LoadRight1v1Heros then puts entry 0 in its
            // own position.
            Right1v1Army.Sort(new CompareChain<WarriorInfo>(true).Add(data => data.Type == 20000000 ? 1 : 0, false));
            LoadRight1v1Heros(true);
            battle3DState.ShowChallengeUI();
        }
        else if (battle3DState.IsCrusade1v1Battle())
        {
            battle3DState.ClearFormation();
            DataSysBattleGrid dataSysBattleGrid = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_BATTLE) as DataSysBattleGrid;
            // Grid data is cleared as well as the scene formation, so only the one hero remains.
            dataSysBattleGrid.ClearAllGridData();
            PBViewHero viewHero = App.Game.DataSysMgr.DataSysPlayback.Select1v1Hero;
            PBWarriorItemConf warriorConf = viewHero.GetConf();
            (App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation).PutOneWarrior(
                3,
                2,
                warriorConf,
                new SelectCharacterIDs(viewHero.id, warriorConf.gid)
                );

        }
        else if (HaveCrusadeFormation())
        {
            LoadCrusadeFormation();
        }
        else
        {
            battle3DState.LoadFormation(0);
        }
    }

    public override void WarriorRunToTherePosition()
    {
        // Running 1v1 fights prepare with On1v1Battle; every other fight uses Normal.
        battle3DState.DefaultPrepareBattle(battle3DState.IsCrusade1v1Battle() ? BattleMode.On1v1Battle : BattleMode.Normal);
    }

    public override void LoadPlayback(PlaybackData playbackData)
    {
        // Right after a won 1v1 stage no playback is launched. Instead the layout and enemy
        // display are rebuilt and the scripted sequence runs. The flag is cleared first, so this
        // happens only once.
        if (justFinish1v1)
        {
            justFinish1v1 = false;
            EmbattleOperation embattleOperation = App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation;
            embattleOperation.PreventInputAction = true; // prevent long press on hiden BattleGrids to change formation
            embattleOperation.HideBattleGrids();
            battle3DState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eNormal, true);
            LoadCrusadeFormation();
            // Right1v1Army here is the list taken in OnFight.
            LoadRight1v1Heros(true);
            battle3DState.StartCoroutine(Simulate1v1Success());
        }
        else battle3DState.Launch(playbackData);
    }

	// simulate 1v1 battle process
    private IEnumerator Simulate1v1Success()
    {
        yield return new WaitForSeconds(.5f);
        // Polls once per frame until every temporary enemy has a GameObject; with an empty
        // RightTempArmy the loop ends at once.
        while(true)
        {
            bool allLoaded = true;
            foreach (var enemy in RightTempArmy)
            {
                if (enemy.Go == null) // not loaded
                {
                    allLoaded = false;
                    break;
                }
            }
            if (allLoaded)
            {
                break;
            }
            yield return true;
        }

        foreach(var enemy in RightTempArmy)
        {
            // Each enemy object is expected to have an Animator with a "dead" state.
            enemy.Go.GetComponent<Animator>().Play("dead");
        }
        yield return new WaitForSeconds(2.0f);
        foreach(var enemy in RightTempArmy)
        {
            App.Game.LogicSceneMgr.DestroyLogicObj(enemy.Guid);
        }
        // ShowChallengeOnly stays true through the three seconds while SpellNameFrame shows, and
        // is cleared once the go-next button is shown.
        BattleMainFrame.Instance.ShowChallengeOnly = true;
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.BattleMainFrame);
        BattleMainFrame.Instance.CallWapperFunction("HideUI");
        App.Game.GUIFrameMgr.Active((int)GUIFrameType.SpellNameFrame);
        yield return new WaitForSeconds(3.0f);
        BattleMainFrame.Instance.CallWapperFunction("ShowGoNextPvE", true);
        BattleMainFrame.Instance.ShowChallengeOnly = false;
    }

    public override void CompleteLeftArmyHeroInfo(HeroInfo hero)
    {
        DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser;
        // The crusade data fills the hero in every mode; buff spells are added only in 1v1.
        dataUser.CompleteCrusadeHero(hero);

        if (battle3DState.IsCrusade1v1Battle())
        {
            List<int> spells = new List<int>();
            // For example, SpellsInfo [a, b] becomes [a, b, First, Second], with the two crusade
            // buff ids appended.
            spells.AddRange(hero.SpellsInfo);

            var buffIds = dataUser.GetCrusadeBuff();
            spells.Add(buffIds.First);
            spells.Add(buffIds.Second);

            hero.SpellsInfo = spells.ToArray();
        }
    }

    public override void CompleteRightArmyInfo(ArmyInfo army)
    {
        DataSysPlayBackData playback = App.Game.DataSysMgr.DataSysPlayback;
        foreach (WarriorInfo war in army.AllWarriors)
        {
            // Each right-side warrior is completed from the crusade playback data.
            playback.CompleteCrusadeEnemy(war);
        }
    }

    public override BattleMainFrameWapper.IconData GetRightIconData()
    {

        BattleMainFrameWapper.IconData icon = new BattleMainFrameWapper.IconData();
        if(battle3DState.IsCrusade1v1Battle())
        {
            // Visible is false in both branches. In 1v1 the icon, name and level are still filled
            // so the icon can be shown later.
            icon.Visible = false; // set it later after success
            DataSysPlayBackData playback = App.Game.DataSysMgr.DataSysPlayback;
            var tempEnemyArmy = playback.GetAllRightWarriors();
            if(tempEnemyArmy.Count <= 0)
            {
               return icon;
            }

            // Only an entry of Type 20000000 feeds the icon. With no such entry, or no right
            // warriors at all, an empty hidden icon is returned.
            int index = tempEnemyArmy.FindIndex((data) => data.Type == 20000000);
            if(index == -1)
            {
                return icon;
            }
            WarriorInfo warriorInfo = tempEnemyArmy[index];
            PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(warriorInfo.Type);
            string name = warriorConf.icon;
            string nameId = MultilanguageMgr.GetMutiText(warriorConf.nameId);
            // The stored level starts at 0, so level 0 is shown as 1.
            int level = warriorInfo.level + 1; // level start from 0
            // For a main character, the opponent's nickname and a sex-based hero icon replace the
            // configured name and icon.
            if (warriorConf.IsMainCharacter()) // main character, hero
            {
                var op = App.Game.DataSysMgr.DataSysUser.GetCurrentCrusadeOpponent();
                nameId = op.nickname;
                name = UI.Utils.UIUtils.GetUserHeroIconName(op.sex);
            }

            icon.Icon = name;
            icon.Name = nameId;
            icon.level = level;
        }
        else
        {
            icon.Visible = false;
        }

        return icon;
    }

    public override void OnFight()
    {
        // Without a saved crusade layout the base fight request runs; with one, StartInstanceFight
        // is used.
        if(!HaveCrusadeFormation())
        {
             base.OnFight();
        }
        else
        {
            battle3DState.StartInstanceFight();
        }

        DataSysPlayBackData DataSysPlayback = App.Game.DataSysMgr.DataSysPlayback;
        // LoadRight1v1Heros reads this list again after a won 1v1 stage.
        Right1v1Army = DataSysPlayback.GetAllRightWarriors();// save a copy for simulate
    }

    public override void OnBattleSurrender()
    {
        if (battle3DState.IsCrusade1v1Battle())
        {
            DataSysPlayBackData dataSysPlayback = App.Game.DataSysMgr.DataSysPlayback;
            // Only a 1v1 stage resets its crusade data on surrender.
            dataSysPlayback.ResetCrusade1v1();
        }
    }

    public override string SurrenderTipString()
    {
        return MultilanguageMgr.GetMutiText("text_1867");
    }

    public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
    {
        haveNextPlayback = false;
        lastDeads.Clear();
        isLeftWin = battleMgr.Result.IsLeftWin;
        DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
        DataSysPlayBackData dataSysPlayback = App.Game.DataSysMgr.DataSysPlayback;
        // Cleared here; the no-next-fight path of BattleFinishLaterCoroutine waits until it turns
        // true again.
        Battle3DState.BattleResultMessageBack = false;

        // One buff id is collected per fight, so a series of three fights sends three ids.
        pvpBuffs.Add(dataSysUser.GetCrusadeBuff().First);

        // 返回值为true时，说明已经没有下一场战斗 
        if (dataSysPlayback.AddCrusadeResultAndCheckFinish(playback, battleMgr, lastDeads))
        {
            // Clears the chosen 1v1 hero, then sends the whole series: the collected buffs, the
            // playback results and the battle results.
            App.Game.DataSysMgr.DataSysPlayback.Select1v1Hero = null;
            HttpCrusadeSender.SendPBCrusadeFightNewMessage(pvpBuffs, dataSysPlayback.CrusadePlaybacksResult, dataSysPlayback.CrusadeBattleResults);
            pvpBuffs.Clear();
        }
        // 返回false说明还有下一场战斗
        else
        {
            haveNextPlayback = true;
        }

    }

    public override IEnumerator BattleFinishLaterCoroutine()
    {
        // Every fight pauses three seconds before either path.
        yield return new WaitForSeconds(3f);
        if (haveNextPlayback)
        {
            battle3DState.ShowKOAnimation(true);
            yield return new WaitForSeconds(2f);
            battle3DState.ShowKOAnimation(false);

            DataSysPlayBackData dataSysPlayback = App.Game.DataSysMgr.DataSysPlayback;

            // lastDeads is assigned before the frame opens. The frame's callback enters the next
            // crusade playback.
            Battle1V1Frame.Instance.LastDeads = lastDeads;
            Battle1V1Frame.Instance.OpenBattle1V1Frame(() =>
                {
                    Battle3DState.EnterBattle(Battle3DState.EBattleType.eCrusade, dataSysPlayback.GetCurrentCrusadePlayback());
                });

            // The camera reset and idle state run right after the frame is opened, not inside its
            // callback.
            battle3DState.ResetBattleCamera();
            battle3DState.SetBattleStateToIdle();
        }
        else
        {
            // Polls once per frame for the result flag. It leaves if another state has become
            // active, and hides the net-wait indicator while no loading frame is shown.
            while(!Battle3DState.BattleResultMessageBack)
            {
                if (battle3DState != App.Game.GameStateMgr.ActiveState)
                {
                    yield break;
                }
                if (!App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.LoadingFrame))
                {
                    UICommon.ShowNetWait(false);
                }
                yield return true;
            }
            battle3DState.SetBattleStateToIdle();

            PBViewCrusade viewCrusade = App.Game.DataSysMgr.DataSysUser.ViewUser.crusade;
            if(isLeftWin && !viewCrusade.finalFinished) // 胜利进入下一波
            {
                // A 1v1 stage skips the spell frame wait and sets justFinish1v1, so the next
                // LoadPlayback runs the scripted sequence.
                if (App.Game.DataSysMgr.DataSysUser.GetCurrentCrusadeLevelType() == 1) // 1v1
                {
                    justFinish1v1 = true;
                }
                else
                {
                    App.Game.GUIFrameMgr.Active((int)GUIFrameType.SpellNameFrame);
                    yield return new WaitForSeconds(3f);
                }
                battle3DState.StartNextBattleTransition();
            }
            else
            {
                // This path ends the series. A win plays the finish animation and quits, a loss
                // shows the result, and either way ExpeditionMainFrame is told to show its result.
                if(isLeftWin)
                {
                    App.Game.GUIFrameMgr.Active((int)GUIFrameType.SpellNameFrame);
                    yield return new WaitForSeconds(3f);
                    BattleMainFrame.Instance.CallWapperFunction("ShowFinishAnime", true);
                    yield return new WaitForSeconds(3.0f);
                    battle3DState.BattleQuit();
                }
                else
                {
                    battle3DState.ShowBattleResult();
                }

                ExpeditionMainFrame.Instance.ShowResult = true;
            }
        }
    }

    public override void Update()
    {

    }

    private bool HaveCrusadeFormation()
    {
        PBViewCrusade viewCrusade = App.Game.DataSysMgr.DataSysUser.ViewUser.crusade;
        // A null or empty pveLayout counts as no saved layout.
        return viewCrusade.pveLayout != null && viewCrusade.pveLayout.Count > 0;
    }

    private void LoadCrusadeFormation()
    {
        battle3DState.ClearFormation();
        DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
        PBViewCrusade viewCrusade = dataSysUser.ViewUser.crusade;
		// x, y, gid x, y, gid
        for (int j = 0; j < viewCrusade.pveLayout.Count; j += 3)
        {
            // Entries are read as triples, gid first and then the two grid coordinates, so [1001,
            // 2, 3] puts gid 1001 at (2, 3). Count is assumed to be a multiple of three.
            int gid = viewCrusade.pveLayout[j];
            // Dead heroes, unknown configs and heroes the user does not own are skipped without
            // stopping the loop.
            if (viewCrusade.deadHeros.FindIndex(e => e == gid) != -1)
            {
                continue;
            }

            PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(gid);
            if (warriorConf == null)
            {
                continue;
            }
            PBViewHero viewHero = dataSysUser.GetViewHeroByGid(gid);
            if (viewHero == null)
            {
                continue;
            }

            (App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation).PutOneWarrior(
                viewCrusade.pveLayout[j + 1],
                viewCrusade.pveLayout[j + 2],
                warriorConf,
                new SelectCharacterIDs(viewHero.id, gid)
                );
        }
    }

    private void LoadRight1v1Heros(bool first = false)
    {
        // The list is cleared first, so a repeat call replaces the displayed enemies.
        RightTempArmy.Clear();
        var rightData = Right1v1Army;
        if (rightData == null || rightData.Count <= 0)
        {
            return;
        }

        // Entry 0 goes to (1, 2) only when first is true, and entries 1 and 2 go to (3, 0) and (3,
        // 4). Later entries are not shown. The grid values are written into the WarriorInfo
        // objects held in Right1v1Army.
        if(first)
        {
            WarriorInfo waId = rightData[0];
            waId.leftGrid = 1;
            waId.topGrid = 2;
            RightTempArmy.Add(battle3DState.CreateTempWarrior(waId, false));
        }

        if (rightData.Count > 1)
        {
            WarriorInfo waId = rightData[1];
            waId.leftGrid = 3;
            waId.topGrid = 0;
            RightTempArmy.Add(battle3DState.CreateTempWarrior(waId, false));
        }

        if (rightData.Count > 2)
        {
            WarriorInfo waId = rightData[2];
            waId.leftGrid = 3;
            waId.topGrid = 4;
            RightTempArmy.Add(battle3DState.CreateTempWarrior(waId, false));
        }
    }
}
}
