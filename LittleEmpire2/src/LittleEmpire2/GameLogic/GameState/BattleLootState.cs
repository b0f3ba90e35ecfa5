/*
 * Runs a loot battle against another player with the fixed scene "zc02", PvP flags, locked
 * auto-skill and a skip button. OnFight saves formation slot 0 and sends the loot request for
 * DataSysPlayBackData.LootTarget. The armies are then built from a playback, and the battle begins
 * once all resources are ready. OnBattleFinish sends nothing and marks the result as already back,
 * so the finish coroutine only waits before showing the result.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.UI;
using VALRORIO;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using view;
using LittleEmpire2.UnityEx;


namespace LittleEmpire2.GameLogic.GameState
{
    public class BattleLootState : BattleTypeState
    {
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

        public override int GetCurrentSceneColorIndex()
        {
            return 0;
        }

        public override int GetOpponentGender()
        {
            return DataSysPlayBackData.LootTarget.userSimple.sex;
        }

        public override void ChangeColorIndex()
        {
        }

        public override void InitCamera()
        {
            // An auto-skipped battle leaves the camera where it is.
            if (!Battle3DState.AutoSkipThisBattle)
                battle3DState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eViewMyArmy, false, null);
        }

        public override void WarriorRunToTherePosition()
        {
            // Warriors are positioned with the default replay preparation, since the armies come
            // from playback data.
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
            base.OnBattleQuit();
            // One second after the base quit handling runs, a player with 1 or less power is
            // offered the stamina shop. Otherwise the target list is refreshed once LootListFrame
            // is the top-most modal frame.
            App.Main.ExecuteLater(() =>
            {
                if (App.Game.DataSysMgr.DataSysUser.ViewUser.power <= 1)
                {
                    UICommon.ShowBuyStaminaDlg(App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid);
                }
                else
                {
                    App.Main.ExecuteWhen(() =>
                    {
                        LootListFrame.Instance.HandleRefreshTargetMsg(null);
                    },
                         () =>
                         {
                             return (App.Game.GUIFrameMgr.GetTopMostModelFrame().ID == (int)GUIFrameID.LootListFrame);
                         }
                     );
                }
            }, 1f);
        }


        public override void OnFight()
        {
            DataSysFormantion formation = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FORMATION) as DataSysFormantion;
            // The saved layout is returned and sent with the loot request, together with the
            // target's user id, the fragment id and the mail id.
            PBViewLayout layout = formation.SaveFormationToDisk(0, true);
            HttpLootListSender.SendLootRequest(DataSysPlayBackData.LootTarget.userSimple.id, layout,
                DataSysPlayBackData.LootFragmentId,
                Battle3DState.PVPArenaMailId);           
        }

        public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
        {            
            // No request is sent here; setting the flag marks the result as available at once.
            Battle3DState.BattleResultMessageBack = true;            
        }

        public override IEnumerator BattleFinishLaterCoroutine()
        {
            // A skipped battle shows its result after one frame; a watched one waits 2 s first.
            if (Battle3DState.AutoSkipThisBattle)
            {
                yield return null;
                battle3DState.SetBattleStateToIdle();
                battle3DState.ShowBattleResult();
            }
            else
            {
                yield return new WaitForSeconds(2f);
                battle3DState.SetBattleStateToIdle();
                battle3DState.ShowBattleResult();
            }
        }

        public override void Update()
        {
        }
    }
}
