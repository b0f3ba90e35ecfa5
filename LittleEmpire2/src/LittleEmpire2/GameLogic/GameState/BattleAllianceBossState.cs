/*
 * Alliance boss battle built on the world boss state. OnFight sends the boss fight for CurrentGid
 * and, on a successful response, stores the result on UnionBossResultFrame and caches the playback
 * on the active Battle3DState. When the battle ends, only the result flag is set; the follow-up
 * coroutine then waits one second, idles the battle and opens that same result frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using VALRORIO;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.Base.Util;
using rpc;

namespace LittleEmpire2.GameLogic.GameState
{
public class BattleAllianceBossState : BattleWorldBossState
{
    public BattleAllianceBossState()
    {
    }

    public override void OnFight()
    {
        // The callback casts the active state to Battle3DState, so the battle state is assumed to
        // still be active when the response arrives.
        HttpAllianceSender.SendPBAllianceBossFightMessage(CurrentGid, (req, res) =>
        {
            PBAllianceBossFightMessage fightResult = res.allianceBossFight;
            if (fightResult.commonResponse.success)
            {
                LittleEmpire2.GameLogic.UI.UnionBossResultFrame.Instance.BattleResult = fightResult.response;
                (App.Game.GameStateMgr.ActiveState as Battle3DState).CachePlaybackAsset(fightResult.response.playback);
            }
        });
    }

    PlaybackData lastPlayback;
    public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
    {
        Battle3DState.BattleResultMessageBack = true;
    }

    public override IEnumerator BattleFinishLaterCoroutine()
    {
        yield return new WaitForSeconds(1f);
        battle3DState.SetBattleStateToIdle();
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.UnionBossResultFrame);
    }
}
}
