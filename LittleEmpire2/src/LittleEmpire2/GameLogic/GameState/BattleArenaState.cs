/*
 * Base behaviour for arena-style PvP battles: a fixed scene, zero max column, locked auto skill
 * and a visible skip button. OnFight saves formation slot 0 and sends it with the current
 * opponent's id and Battle3DState.PVPArenaMailId. Battle3DState drives the battle itself, while
 * this class chooses replay preparation, army creation and quit clean-up. Subclasses replace the
 * opponent source and the fight request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using VALRORIO;
using VALRORIO.Data;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.LogicObjs;
using config;

namespace LittleEmpire2.GameLogic.GameState
{
public class BattleArenaState : BattleTypeState
{
    public BattleArenaState() : base() { }

    public override string GetSceneName()
    {
        return "zc02";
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
        // Opponent gender comes from DataSysBattleList.CurrentOpponentInfo, so that must be set
        // before the battle UI asks for it.
        return DataSysBattleList.CurrentOpponentInfo.userSimple.sex;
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
        // StartCoroutine runs battleQuitLater up to its first yield at once. The camera reset,
        // frame pop and upgrade check therefore happen before the warriors are destroyed and the
        // city music starts.
        battle3DState.StartCoroutine(this.battleQuitLater());
        App.Game.LogicSceneMgr.DestroyLogicObjsByType(LogicObjTypeID.OT_WARRIOR);
        App.SoundMgr.PlayBkMusic(LittleEmpire2.Base.Sound.MusicResources.city);
    }

    private IEnumerator battleQuitLater()
    {
        App.Game.LogicSceneMgr.Camera.DeactiveCameraAI();
        battle3DState.ResetBattleCamera();

        App.Game.GUIFrameMgr.PopStoreFrame();
        PlayerUpgradeFrame.Instance.TryToShow();
        yield return null;
    }

    public override void OnFight()
    {
        DataSysFormantion dataSysFormantion = (App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FORMATION) as DataSysFormantion);
        view.PBViewLayout layOut = dataSysFormantion.SaveFormationToDisk(0, true);
        HttpBattleSender.SendArenaPVPFightMessageRequset(DataSysBattleList.CurrentOpponentInfo.userSimple.id, layOut, Battle3DState.PVPArenaMailId);

    }

    public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
    {
        // Finishing only marks the result message as received; nothing else is done on finish
        // here.
        Battle3DState.BattleResultMessageBack = true;
    }

    public override void Update()
    {
    }
}
}
