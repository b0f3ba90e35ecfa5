/*
 * Holds the default behaviour of one kind of battle, which subclasses such as the arena and world
 * boss states override hook by hook. Each hook acts on the Battle3DState registered under
 * ST_BATTLE3D through the battle3DState property. By default the scene is "zc06", the left army
 * comes from the saved local formation, OnFight saves that formation and starts an instance fight,
 * and quitting returns to the home state. The end of a battle is coordinated through the static
 * Battle3DState.BattleResultMessageBack: BattleFinishLaterCoroutine waits for it, and subclasses
 * whose result arrives with the fight response set it in OnBattleFinish.
 */
using UnityEngine;
using System;
using System.Collections;
using VALRORIO;
using VALRORIO.Data;
using rpc;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.GameState
{
    using EBattleCameraMove = Battle3DState.EBattleCameraMoveType;

    public class BattleTypeState
    {
        /// <summary>
        /// Looked up on every access; it is null whenever the BATTLE_3D state is not a
        /// Battle3DState.
        /// </summary>
        protected Battle3DState battle3DState{ get { return App.Game.GameStateMgr.GetState(GameStateID.ST_BATTLE3D) as Battle3DState; } }

        public virtual string GetSceneName()
        {
            // The arena overrides this with "zc02".
            return "zc06";
        }

        public virtual bool IsRepeatScene()
        {
            return false;
        }

        public virtual bool IsPvPState()
        {
            return false;
        }

        public virtual bool ShowSkipBattle()
        {
            return false;
        }

        // 判断是否锁定自动放技能，即是否允许用户手动控制自动
        public virtual bool LockAutoSkill()
        {
            return false;
        }

        public virtual bool IsZeroMaxColumn()
        {
            return false;
        }

        public virtual bool ShowWinTerms()
        {
            return false;
        }

        public virtual bool ShowProgress()
        {
            return false;
        }

        public virtual bool ShowViewOther()
        {
            return false;
        }

        public virtual int GetOpponentGender()
        {
            return 0;
        }

        /// <summary>
        /// -1 means the local player's gender is used; returning 0 makes it fully random.
        /// </summary>
        public virtual int GetLeftGender()
        {
            return -1; //默认使用本地性别,如全部随机,返回0
        }

        public virtual int GetCurrentSceneColorIndex()
        {
            return 0;
        }

        public virtual void ChangeColorIndex()
        {
        }

        public virtual bool ShowSpellHeaders()
        {
            return true;
        }

        public virtual void InitCamera()
        {
            // The camera starts on the player's own army. Arena fights leave this default in
            // place.
            this.battle3DState.CameraMoveTo(EBattleCameraMove.eViewMyArmy);
        }

        public virtual bool PreCheckHaveThisWarrior(long id, int gid)
        {
            return true;
        }

        public virtual void LoadLeftArmyFormation()
        {
            // Loads formation slot 0, the same slot that OnFight saves to disk before the fight.
            this.battle3DState.LoadFormation(type: 0);
        }
        
        public virtual void WarriorRunToTherePosition()
        {
            this.battle3DState.DefaultPrepareBattle();
        }

        /// <summary>
        /// Default limit: a single timeout taken from the global battle fight time config.
        /// </summary>
        public virtual BattleConstrains CreateConstrains()
        {
            // The battle's only constraint is a timeout, using the global config value as it
            // stands.
            int duration = App.Game.ConfigureMgr.Cfg.globalConf.battleFightTime;
            BattleConstrain[] constrain = new BattleConstrain[] {
				new BattleConstrain(BattleConstrain.Type.Timeout, duration)	
			};
            return new BattleConstrains(constrain);
        }

        public virtual void LoadPlayback(PlaybackData playbackData)
        {
            // The default runs the playback through Launch. The arena instead builds both armies
            // from the playback with CreateArmys.
            this.battle3DState.Launch(playbackData);
        }

        public virtual void CompleteLeftArmyInfo(VALRORIO.Data.ArmyInfo army) { }

        public virtual void CompleteRightArmyInfo(VALRORIO.Data.ArmyInfo army) { }

        public virtual void CompleteLeftArmyHeroInfo(VALRORIO.Data.HeroInfo hero) { }

        public virtual BattleMainFrameWapper.IconData GetLeftIconData()
        {
            BattleMainFrameWapper.IconData iconData = new BattleMainFrameWapper.IconData();
            // Icons are hidden unless a subclass fills in and shows its own data.
            iconData.Visible = false;
            return iconData;
        }

        public virtual BattleMainFrameWapper.IconData GetRightIconData()
        {
            BattleMainFrameWapper.IconData iconData = new BattleMainFrameWapper.IconData();
            iconData.Visible = false;
            return iconData;
        }

        public virtual void AllResReadyNotify()
        {
        }

        // FIGHT
        public virtual void OnFight()
        {
            // The left formation is saved before the fight starts, so a later quit or crash still
            // keeps the layout the player chose.
            DataSysFormantion formationDS = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FORMATION) as DataSysFormantion;
			formationDS.SaveFormationToDisk(0, false);
			this.battle3DState.StartInstanceFight();
        }

        public virtual void OnBattleQuit()
        {
            // loadScene is true, so SwitchTo goes through the switching state when the home state
            // needs its scene and the parameter names one.
            App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, new HomeStateParam(), true, false);
        }

        public virtual string SurrenderTipString()
        {
            // The text is looked up by key, so it follows the current language.
            return MultilanguageMgr.GetMutiText("text_1302");
        }

        public virtual void OnBattleSurrender()
        {
            
        }

        public virtual void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
        {
            
        }

        /// <summary>
        /// Waits at least 3 seconds, then polls once per frame until the server result arrives,
        /// showing the net wait frame while it waits.
        /// </summary>
        public virtual IEnumerator BattleFinishLaterCoroutine()
        {
           //等待发送的请求得到返回
            yield return new WaitForSeconds(3);
            // If a subclass has already set the flag in OnBattleFinish, the loop is skipped and
            // the result shows right after the 3-second wait.
            while (!Battle3DState.BattleResultMessageBack)
            {
                //非战斗状态则退出此过程
                if (App.Game.GameStateMgr.ActiveState != this.battle3DState)
                {
                    // Leaving the battle state ends the coroutine without idling the battle or
                    // showing a result.
                    yield break;
                }
                // The IsActive check stops the net wait frame from being opened again on every
                // frame of the wait.
                if (!App.Game.GUIFrameMgr.IsActive(GUIFrameID.NetWaitUIFrame))
                {
                    UICommon.ShowNetWait(false);
                }
                // A value that is not a yield instruction makes Unity resume the coroutine on the
                // next frame, so the flag is checked once per frame.
                yield return true;
            }
            // The battle goes idle and the result shows only after BattleResultMessageBack is
            // true.
            this.battle3DState.SetBattleStateToIdle();
            this.battle3DState.ShowBattleResult();
        }
        
        public virtual bool ShowBossHPBarStatic(out VALRORIO.Warrior warrior)
        {
            // The out parameter must still be assigned, so the default passes null and returns
            // false, meaning no static boss HP bar.
            warrior = null;
            return false;
        }

        public virtual void ShowBossHPBarDynamic(VALRORIO.Warrior warrior)
        {
            
        }

        public virtual void Update()
        {
            
        }
    }
}
