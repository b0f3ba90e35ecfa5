/*
 * Replay state for battle reports. The caller fills ShowSpells, LeftIcon and RightIcon before
 * entering, and those fields feed the spell header flag, both genders and both icon panels. The
 * playback is played directly, OnFight sends nothing, and finishing asks the battle main frame to
 * show its end-of-playback UI.
 */
using UnityEngine;

using VALRORIO;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.LogicObjs;
using rpc;

namespace LittleEmpire2.GameLogic.GameState
{
public class BattleBattleReportState : BattleTypeState
{
    public bool ShowSpells;
    public BattleMainFrameWapper.IconData LeftIcon;
    public BattleMainFrameWapper.IconData RightIcon;

    public BattleBattleReportState() : base() { }

    public override int GetOpponentGender()
    {
        return RightIcon.Sex;
    }

    public override int GetLeftGender()
    {
        return LeftIcon.Sex;
    }

    public override bool ShowSpellHeaders()
    {
        return ShowSpells;
    }

    public override void LoadPlayback(PlaybackData playbackData)
    {
        // The playback is played with PlayPlayback and false, unlike the arena states, which build
        // armies through CreateArmys.
        battle3DState.PlayPlayback(playbackData, false);
    }

    public override BattleMainFrameWapper.IconData GetLeftIconData()
    {
        return LeftIcon;
    }

    public override BattleMainFrameWapper.IconData GetRightIconData()
    {
        return RightIcon ;
    }

    public override void OnFight()
    {
 
    }

    public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
    {
        GUIFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.BattleMainFrame);
        frame.CallWapperFunction("ShowPlayBackEndUI", null);
    }

    public override void Update()
    {
    }
}
}
