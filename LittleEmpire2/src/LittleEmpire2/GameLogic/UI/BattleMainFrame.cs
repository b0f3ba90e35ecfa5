/*
 * Runs the battle preparation and in-battle HUD frame. It tracks which carried heroes have been
 * placed, passes button messages to the active Battle3DState, and sends display changes to its
 * wrapper component. Static dictionaries map a hero id to a state: 0 means the hero is placed in
 * battle and 1 means it is carried but still available. The static helpers read and change these
 * states from outside the frame and then refresh the wrapper's warrior count.
 * InitCarryedWarroirDic rebuilds the state from the carried list on disk, so it must run before
 * the other helpers give meaningful answers.
 */
#region using
using System;
using System.Collections.Generic;

using UnityEngine;
using System.Collections;
using VALRORIO;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Storage.Data;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using view;

#endregion

namespace LittleEmpire2.GameLogic.UI
{
    internal class BattleMainFrame : GUIFrame
    {
        #region the ui
        /// <summary>
        /// Set while DoFightWhenReady waits for resources, so repeated confirm presses do not start
        /// a second coroutine; Active clears it again.
        /// </summary>
        bool inDoFight = false;
        /// <summary>
        /// Assigned by the constructor, so the last constructed frame wins. The static helpers
        /// dereference it without a null check, so the frame must be constructed before
        /// UseOneWarrior, BackOneWarrior or InitCarryedWarroirDic run.
        /// </summary>
        public static BattleMainFrame Instance = null;
        /// <summary>
        /// When true, Active skips the kill-counter reset, the warrior list setup and opening
        /// FightHeroFrame.
        /// </summary>
        public bool ShowChallengeOnly;
        /// <summary>
        /// Read once in Active to switch the wrapper into save mode; DeActive resets it to false.
        /// </summary>
        public bool SaveFormationMode = false;

        /// <summary>
        /// One-shot hook for HandleSaveFormation; DeActive sets it back to null, so it has to be
        /// assigned again before each activation that needs it.
        /// </summary>
        public Action<PBViewLayout> OnSaveFormationConfirm;

        /// <summary>
        /// 记录当前的战斗各类武将的使用情况
        /// </summary>
        public static Dictionary<long, int> CarryedHeros = new Dictionary<long, int>(); //记录自己的武将

        /// <summary>
        /// Gets an entry each time a hero id is first added to CarryedHeros, and is cleared
        /// together with it.
        /// </summary>
        public static List<SelectCharacterIDs> SelectedIds = new List<SelectCharacterIDs>();

        /// <summary>
        /// UseOneWarrior and BackOneWarrior look up an id here before CarryedHeros, so an id
        /// present in both only changes here.
        /// </summary>
        public static Dictionary<long, int> CarryedFriendHeros = new Dictionary<long, int>();

        //记录援助的武将


        bool ShowKill
        {
            // Gates OnWarriorDead; ShowKillItem turns it on and DeActive turns it off.
            get;
            set;
        }

        bool ShowEventWave
        {
            // Set by ShowWaveCountItem and cleared by DeActive.
            get;
            set;
        }

        /// <summary>
        /// Cached by the BattleState getter; the `as` cast leaves it null while the active state is
        /// not a Battle3DState, so lookup is retried on the next access.
        /// </summary>
        static Battle3DState battleState_p;

        public static Battle3DState BattleState
        {
            get
            {
                // Once a Battle3DState has been cached, later reads return it without checking the
                // current active state again.
                if (battleState_p == null)
                {
                    battleState_p = App.Game.GameStateMgr.ActiveState as Battle3DState;
                }
                return battleState_p;
            }
            private set { battleState_p = value; }
        }
        #endregion


        #region static function
        /// <summary>
        /// Empties all three tracking collections without refreshing the wrapper.
        /// </summary>
        public static void ClearAllWarriorCachedData()
        {
            CarryedHeros.Clear();
            SelectedIds.Clear();
            CarryedFriendHeros.Clear();
        }

        /// <summary>
        /// 检查上阵武将数量是否足够
        /// </summary>
        /// <returns></returns>
        public static bool EnoughHerosInBattle()
        {
            // The limit starts as the battleCount for the user's level. The first HeroCount
            // constraint of the current battle overrides it, e.g. level count 5 and constraint
            // count 3 give maxCount 3.
            var user = App.Game.DataSysMgr.DataSysUser;

            int maxCount = App.Game.ConfigureMgr.GetUserLevelConf(user.ViewUser.level).battleCount;

            var cs = BattleState.GetConstrains();
            var s = Array.FindIndex(cs.Constrans, c => c.type == BattleConstrain.Type.HeroCount);

            if (s != -1)
            {
                maxCount = cs.Constrans[s].count;
            }


            int count = 0;

            // Only heroes in state 0 (placed) count. With maxCount 3 and states {0,0,1,0}, count
            // is 3 and the method returns true.
            foreach (int state in CarryedHeros.Values)
            {
                if (state == 0)
                    count++;
            }

            return count >= maxCount;
        }

        /// <summary>
        /// Same state-0 count as EnoughHerosInBattle, but with no limit applied.
        /// </summary>
        public static int CurrentHeroInBattleCount()
        {
            int ret = 0;

            foreach (int v in CarryedHeros.Values)
            {
                if (v == 0)
                {
                    ret++;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns every carried hero id, whether or not it is placed.
        /// </summary>
        public static List<long> CurrentPrepareBattleHeros()
        {
            List<long> ret = new List<long>();

            foreach (var v in CarryedHeros)
            {
                ret.Add(v.Key);
            }
            return ret;
        }

        public static bool HaveThisWarrior(SelectCharacterIDs sel)
        {
            return HaveThisWarrior(sel.ID, sel.GID);
        }

        /// <summary>
        /// Non-hero gids always give false. A hero must pass the battle's pre-check and also be
        /// tracked with a state above 0, meaning carried but not yet placed.
        /// </summary>
        public static bool HaveThisWarrior(long id, int gid)
        {
            if (DataSysUser.IsHero(gid))
            {
                if (!BattleState.BattleState.PreCheckHaveThisWarrior(id, gid))
                {
                    return false; //预先检查
                }
                return CarryedHeros.ContainsKey(id) && CarryedHeros[id] > 0;
            }
            return false;
        }

        /// <summary>
        /// True only for a tracked hero already in state 0; untracked ids and non-heroes give
        /// false.
        /// </summary>
        public static bool IsWarriorUsed(SelectCharacterIDs IdData)
        {
            if (IdData.IsHeroData())
            {
                return CarryedHeros.ContainsKey(IdData.ID) && CarryedHeros[IdData.ID] == 0;
            }
            return false;
        }

        /// <summary>
        /// Marks the hero as placed even if it was never carried, adding it to both CarryedHeros
        /// and SelectedIds. Unlike UseOneWarrior, it does not refresh the wrapper.
        /// </summary>
        public static void ForceUseOneWarrior(SelectCharacterIDs IdData)
        {
            if (IdData.IsHeroData())
            {
                if (CarryedHeros.ContainsKey(IdData.ID))
                {
                    CarryedHeros[IdData.ID] = 0;
                }
                else
                {
                    CarryedHeros.Add(IdData.ID, 0);
                    SelectedIds.Add(IdData);
                }
            }
        }

        /// <summary>
        /// Ids found in neither dictionary are left untouched, but the refresh below still runs.
        /// </summary>
        public static void UseOneWarrior(SelectCharacterIDs IdData)
        {
            if (IdData.IsHeroData())
            {
                if (CarryedFriendHeros.ContainsKey(IdData.ID))
                {
                    CarryedFriendHeros[IdData.ID] = 0;
                }
                else if (CarryedHeros.ContainsKey(IdData.ID))
                {
                    CarryedHeros[IdData.ID] = 0;
                }
            }

            // The refresh goes through CallWapperFunction, so it is skipped while the battle is
            // auto-skipped.
            if (Instance.IsActive)
                Instance.CallWapperFunction("RefreshWarroirNum");
        }

        /// <summary>
        /// Returns a placed hero to state 1, which makes it available again.
        /// </summary>
        public static void BackOneWarrior(SelectCharacterIDs IdData)
        {
            if (IdData.IsHeroData())
            {
                if (IdData.GID == 20000000) //主角必须出场。
                {
                    // The early return skips both the state change and the wrapper refresh.
                    return;
                }

                if (CarryedFriendHeros.ContainsKey(IdData.ID))
                {
                    CarryedFriendHeros[IdData.ID] = 1;
                }
                else if (CarryedHeros.ContainsKey(IdData.ID))
                {
                    CarryedHeros[IdData.ID] = 1;
                }
            }

            // Calls the wrapper component directly, so this refresh is not suppressed by
            // AutoSkipThisBattle.
            if (null != Instance.Root)
            {
                Instance.Root.GetComponent<BattleMainFrameWapper>().RefreshWarroirNum();
            }
        }

        public static void InitCarryedWarroirDic(bool refreshUI)
        {
            // Rebuilds all tracking from the disk copy of the carried heroes.
            var sysWarrior = App.Game.DataSysMgr.GetDataSys(200) as DataSysWarrior;
            var user = App.Game.DataSysMgr.DataSysUser;
            CarryedHeros.Clear();
            CarryedFriendHeros.Clear();
            SelectedIds.Clear();
            sysWarrior.LoadCarriedHerosFormDisk();

            foreach (var _heroId in sysWarrior.CarryedHeros)
            {
                long heroId = _heroId;
                var hero = user.ViewUser.heroes.Find(e => e.id == heroId);
                // Carried ids with no matching hero on the user, or failing the battle pre-check,
                // are dropped. Each remaining hero starts in state 1 (available).
                if (hero == null)
                {
                    continue;
                }

                if (!BattleState.BattleState.PreCheckHaveThisWarrior(heroId, hero.gid))
                {
                    continue;
                }

                CarryedHeros.Add(heroId, 1);
                SelectedIds.Add(new SelectCharacterIDs(heroId, hero.gid));
            }

            // Refreshes through the component directly, whatever the refreshUI argument is.
            if (null != Instance.Root)
            {
                Instance.Root.GetComponent<BattleMainFrameWapper>().RefreshWarroirNum();
            }
        }
        #endregion

        #region public function
        public BattleMainFrame(int id)
            : base(id)
        {
            // Makes this frame the target of the static helpers' wrapper refreshes.
            Instance = this;

            isModal = false;
            needBlurScene = false;
            haveShowAnimation = false;
        }

        #region handler messege
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // Message names are hashed with LE2_HASH. UnRegisterHandlers must pass the same hashes
            // and methods so that each pair is removed.
            mgr.RegisterHandler("ViewOtherFormation".LE2_HASH(), HandleViewOtherFormation);
            mgr.RegisterHandler("ClearFormation".LE2_HASH(), HandleClearFormation);
            mgr.RegisterHandler("SaveFormation".LE2_HASH(), HandleSaveFormation);
            mgr.RegisterHandler("LoadFormation".LE2_HASH(), HandleLoadFormation);
            mgr.RegisterHandler("BattleSkip".LE2_HASH(), HandleBattleSkip);
            mgr.RegisterHandler("BattleSpeedUp".LE2_HASH(), HandleBattleSpeedUp);
            mgr.RegisterHandler("BattleQuit".LE2_HASH(), HandleBattleQuit);
            mgr.RegisterHandler(GUIAutoSpellMsg.name.LE2_HASH(), HandleAutoSkillManaged);
            mgr.RegisterHandler("BattleConfirmButton".LE2_HASH(), HandleBattleConfirmButton);
            mgr.RegisterHandler("StartChallenge".LE2_HASH(), HandleChallenge);
            mgr.RegisterHandler("ViewMyFormation".LE2_HASH(), HandleMyOtherFormation);
            mgr.RegisterHandler("AutoFormation".LE2_HASH(), HandleAutoFormation);
            mgr.RegisterHandler("BattleSurrender".LE2_HASH(), HandleBattleSurrender);

            mgr.RegisterHandler("GoChallenge".LE2_HASH(), HandleGoChallenge);//挑战玩家
            mgr.RegisterHandler("GoNextPvE".LE2_HASH(), HandelGoNextPvE);//挑战下场PVE
            mgr.RegisterHandler("GoRune".LE2_HASH(), HandleGoRune);//跳转到符文界面
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler("ViewOtherFormation".LE2_HASH(), HandleViewOtherFormation);
            mgr.UnRegisterHandler("ClearFormation".LE2_HASH(), HandleClearFormation);
            mgr.UnRegisterHandler("SaveFormation".LE2_HASH(), HandleSaveFormation);
            mgr.UnRegisterHandler("LoadFormation".LE2_HASH(), HandleLoadFormation);
            mgr.UnRegisterHandler("BattleSkip".LE2_HASH(), HandleBattleSkip);
            mgr.UnRegisterHandler("BattleSpeedUp".LE2_HASH(), HandleBattleSpeedUp);
            mgr.UnRegisterHandler("BattleQuit".LE2_HASH(), HandleBattleQuit);
            mgr.UnRegisterHandler(GUIAutoSpellMsg.name.LE2_HASH(), HandleAutoSkillManaged);
            mgr.UnRegisterHandler("BattleConfirmButton".LE2_HASH(), HandleBattleConfirmButton);
            mgr.UnRegisterHandler("StartChallenge".LE2_HASH(), HandleChallenge);
            mgr.UnRegisterHandler("ViewMyFormation".LE2_HASH(), HandleMyOtherFormation);
            mgr.UnRegisterHandler("AutoFormation".LE2_HASH(), HandleAutoFormation);
            mgr.UnRegisterHandler("BattleSurrender".LE2_HASH(), HandleBattleSurrender);

            mgr.UnRegisterHandler("GoChallenge".LE2_HASH(), HandleGoChallenge);//挑战玩家
            mgr.UnRegisterHandler("GoNextPvE".LE2_HASH(), HandelGoNextPvE);//挑战下场PVE
            mgr.UnRegisterHandler("GoRune".LE2_HASH(), HandleGoRune);//跳转到符文界面
        }
        #endregion

        /// <summary>
        /// If ShowChallengeOnly is false, the kill counter is reset, the wrapper rebuilds its
        /// warrior list, and FightHeroFrame opens with this frame.
        /// </summary>
        public override void Active()
        {
            base.Active();
            inDoFight = false;

            if (!ShowChallengeOnly)
            {
                deadWarrior = 0;

                CallWapperFunction("InitCarriedWarriors");
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.FightHeroFrame);
            }

            if (SaveFormationMode)
            {
                CallWapperFunction("SaveFormationMode");
            }
        }

        /// <summary>
        /// Resets the kill and wave flags and the save-formation hook, and closes FightHeroFrame
        /// even when Active did not open it.
        /// </summary>
        public override void DeActive()
        {
            base.DeActive();
            deadWarrior = 0;
            ShowKill = false;
            ShowEventWave = false;

            SaveFormationMode = false;
            OnSaveFormationConfirm = null;

            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.FightHeroFrame);
        }

        public override void CallWapperFunction(string funName, object param = null)
        {
            // While the battle is auto-skipped, every wrapper call routed through here is silently
            // dropped.
            if (Battle3DState.AutoSkipThisBattle == true)
            {
                return;
            }

            base.CallWapperFunction(funName, param);
        }
        #endregion

        #region private

        private void HandleAutoFormation(GUIMsg msg)
        {
            if (App.Game.GameStateMgr.ActiveState is Battle3DState)
            {
                ((Battle3DState)App.Game.GameStateMgr.ActiveState).AutoFormation();
            }
            // The weak newbie guide step is switched off whether or not a formation was applied.
            App.Game.NewbieGuideMgr.SetWeakNewbieguide(3, false);

        }

        private void HandleMyOtherFormation(GUIMsg msg)
        {
            BattleState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eViewMyArmy, true);
            
            // Moving the camera back to the player's army also closes the enemy warrior tips.
            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.EnemyWarriorTipsFrame))
            {
                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.EnemyWarriorTipsFrame);
            }
        }

        private void HandleViewOtherFormation(GUIMsg msg)
        {
            BattleState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eViewEnemy, true);
        }

        private void HandleChallenge( GUIMsg msg )
        {
            BattleState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eViewMyArmy,true);
        }

        private void HandleClearFormation(GUIMsg msg)
        {
            if (App.Game.GameStateMgr.ActiveState is Battle3DState)
            {
                ((Battle3DState)App.Game.GameStateMgr.ActiveState).ClearFormation();
                // The fight-capacity display is cleared only when the formation was actually
                // cleared.
                CallWapperFunction("ClearFightCap");
            }
        }

        private void HandleSaveFormation(GUIMsg msg)
        {
            // With a caller's callback (DeActive clears it again) the layout goes to it; else the
            // formation list opens in save mode.
            if (OnSaveFormationConfirm != null)
            {
                DataSysFormantion sysFm = App.Game.DataSysMgr.GetDataSys(12) as DataSysFormantion;
                PBViewLayout formation = sysFm.GenerateFormantionByActorList();
                OnSaveFormationConfirm(formation);
            }
            else
            {
                // OpenType 0 opens the formation list for saving; HandleLoadFormation uses 1.
                FormationFrame.OpenType = 0;
                App.Game.GUIFrameMgr.Active((int) GUIFrameID.FormationFrame);
            }
        }

        private void HandleLoadFormation(GUIMsg msg)
        {
            FormationFrame.OpenType = 1; //加载
            App.Game.GUIFrameMgr.Active((int) GUIFrameID.FormationFrame);
        }

        private void HandleBattleSkip(GUIMsg msg)
        {
            // Ignored until all battle resources are loaded; quit and surrender use the same
            // guard.
            if (!Battle3DState.AllResReady)
            {
                return;
            }

            if (App.Game.GameStateMgr.ActiveState is Battle3DState)
            {
                BattleState.BattleSkip();
            }
        }

        private void HandleBattleSpeedUp(GUIMsg msg)
        {
            // The state returns the new speed level, which the wrapper shows as text.
            int level = BattleState.BattleSpeedUp();
            CallWapperFunction("ChangeSpeedUpText", level);
        }

        public void HandleBattleQuit(GUIMsg msg)
        {
            if (!Battle3DState.AllResReady)
            {
                return;
            }

            if (BattleState != null)
            {
                BattleState.BattleQuit();
            }
        }


        public void HandleBattleSurrender(GUIMsg msg)
        {
            if (!Battle3DState.AllResReady)
            {
                return;
            }

            if (BattleState != null)
            {
                // The battle stays paused while the dialog is open. Both answers unpause it, and a
                // confirm surrenders only after unpausing.
                BattleState.PauseBattle = true;
                UICommon.ShowCommonDlg(BattleState.BattleState.SurrenderTipString(), (bool confirm) =>
                                                                                          {
                                                                                              if (confirm)
                                                                                              {
                                                                                                  BattleState.PauseBattle = false;
                                                                                                  BattleState.BattleSurrender();
                                                                                              }
                                                                                              else
                                                                                              {
                                                                                                  BattleState.PauseBattle = false;
                                                                                              }
                                                                                          }, true);
            }
        }

        private void HandleAutoSkillManaged(GUIMsg msg)
        {
            var spell = (GUIAutoSpellMsg) msg;
            if (App.Game.GameStateMgr.ActiveState is Battle3DState)
            {
                ((Battle3DState) App.Game.GameStateMgr.ActiveState).AutoSpellLeftSide(spell.AutoSpell);
            }
        }

        private void HandleBattleConfirmButton(GUIMsg msg)
        {
            // Guards run in order: a pending start, a non-battle state, or an open formation frame
            // each ignore the press.
            if (inDoFight)
            {
                return;
            }

            if (!(App.Game.GameStateMgr.ActiveState is Battle3DState))
            {
                return;
            }

            if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.FormationFrame))
            {
                return;
            }

            if (App.Game.GUIFrameMgr.IsActive((int) GUIFrameID.EnemyWarriorTipsFrame))
            {
                App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.EnemyWarriorTipsFrame);
            }

            // With no warriors of the player's on the field, an active newbie guide places them
            // automatically; otherwise a message is shown and the fight does not start.
            if (!BattleState.HaveMyWarriorInBattleField())
            {
                if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null)
                {
                    ((Battle3DState)App.Game.GameStateMgr.ActiveState).AutoFormation();
                }
                else
                {
                    UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_1583"));
                    return;
                }

            }
            // Runs on the main behaviour, so the wait continues while this frame itself has no
            // coroutine host.
            App.Main.StartCoroutine(DoFightWhenReady());
        }

        IEnumerator DoFightWhenReady()
        {
            inDoFight = true;
            // Polls once per frame until resources are ready, then starts the fight.
            while (!Battle3DState.AllResReady)
            {
                yield return null;
            }
            inDoFight = false;
            DoFight();
        }

        private void HandleGoChallenge(GUIMsg msg)//挑战玩家
        {
            CallWapperFunction("ShowChallenge", false);
            DataSysPlayBackData playbackSys = App.Game.DataSysMgr.DataSysPlayback as DataSysPlayBackData;
            // The flag is set before the 1v1 frame opens. The crusade battle is entered only from
            // that frame's callback, while the camera reset runs right away.
            playbackSys.InChallenge = true;
			
            Battle1V1Frame.Instance.OpenBattle1V1Frame(() =>
			{
                Battle3DState.EnterBattle(Battle3DState.EBattleType.eCrusade, playbackSys.GetCurrentCrusadePlayback(), true, true, true);
            });
			
            BattleState.ResetBattleCamera();
        }

        private void HandelGoNextPvE(GUIMsg msg)//挑战下场PVE
        {
            DataSysPlayBackData playbackSys = App.Game.DataSysMgr.DataSysPlayback as DataSysPlayBackData;
            // Enters the next crusade battle directly, without the 1v1 frame and without setting
            // InChallenge.
            Battle3DState.EnterBattle(Battle3DState.EBattleType.eCrusade, playbackSys.GetCurrentCrusadePlayback(), true, true, true);
        }

        private void HandleGoRune(GUIMsg msg)//跳转到符文界面
        {
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.RuneFrame);
        }

        public void DoFight()
        {
            BattleState.OnFightPress();
        }

        public void ShowKillItem()
        {
            ShowKill = true;
            CallWapperFunction("ShowKillItem");
        }

        public void ShowWaveCountItem()
        {
            ShowEventWave = true;
            CallWapperFunction("ShowEventWave");
        }

        private int deadWarrior;
        /// <summary>
        /// Counts only warriors that are not on the left side, and only after ShowKillItem. Three
        /// such deaths send ShowKillNum 3.
        /// </summary>
        public void OnWarriorDead(Warrior war)
        {
            if (!ShowKill)
            {
                return;
            }

            if (war != null && !war.isLeftSide)
            {
                deadWarrior++;
                CallWapperFunction("ShowKillNum", deadWarrior);
            }
        }


        /// <summary>
        /// Hands the press to the wrapper and returns true in every case.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            CallWapperFunction("OnAndroidBackButton");
            return true;
        }
        #endregion
    }
}
