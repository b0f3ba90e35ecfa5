/*
 * Runs event instance battles from RaidInstanceConfig, which holds the scene, fog, enemy stat
 * scaling, an optional enemy special effect and flat constraint data. Type 1 tracks damage to a
 * single boss and shows its HP bar, and type 2 shows the kill counter. Type 3 is a wave mode
 * backed by the user's raidPalace data: a saved army is placed, stored extra time is added to a
 * constraint, and the starting score is kept. After each type 3 server reply the config advances a
 * wave and the battle is re-entered. DataSysBattleGrid.OffsetX above zero marks such a follow-up
 * wave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using view;
using VALRORIO;
using config;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.UI;
using VALRORIO.Utils;
using VALRORIO.Data;
using Assets.Scripts.Battle;


namespace LittleEmpire2.GameLogic.GameState
{
    public class BattleRaidInstState : BattleTypeState
    {
        /// <summary>
        /// Warriors placed from the palace army, kept so they can be hidden on a follow-up wave and
        /// shown again after the camera flight.
        /// </summary>
        private List<LogicObj> currentPalaceArmy = new List<LogicObj>();
        /// <summary>
        /// raidPalace score taken when a type 3 fight starts; the wave result shows the current
        /// score minus this value.
        /// </summary>
        private int orgScore;

        public BattleRaidInstState()
        {
        }

        public EventInstanceLevelConfig RaidInstanceConfig
        {
            get;
            set;
        }

        public override string GetSceneName()
        {
            return RaidInstanceConfig.Scene;
        }

        public override bool IsRepeatScene()
        {
            return true;
        }

        public override int GetCurrentSceneColorIndex()
        {
            return RaidInstanceConfig.SceneColor;
        }

        public override void ChangeColorIndex()
        {
            BattleSceneController.SetFog(RaidInstanceConfig);
        }

        public override void InitCamera()
        {
            battle3DState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eViewMyArmy, false, () =>
            {
                // After the camera move, a saved palace army means the fight starts automatically,
                // with input and grids locked.
                if (HavePalaceFormation())
                {
                    EmbattleOperation operationMgr = App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation;
                    operationMgr.PreventInputAction = true;
                    operationMgr.HideBattleGrids();
                    // Positive OffsetX means a follow-up wave. The camera flies on first, and only
                    // after that are dynamic scene objects removed, the hidden warriors shown and
                    // the fight started.
                    if (DataSysBattleGrid.OffsetX > 0)
                    {
                        battle3DState.ShowPrepareBattleUI(false);	// 下一波的时候，把prepare的信息隐藏
                        battle3DState.FlyToEventNextWave(() =>
                        {
                            App.Game.LogicSceneMgr.DestroyLogicObjsByType((int)GameConfig.ELogicObjType.TYPE_DYNAMIC_SCENE_OBJ);
                            currentPalaceArmy.ForEach(e => { e.Go.SetActive(true); });
                            BattleMainFrame.Instance.CallWapperFunction("DelayDoFight");	// 手工战斗会直接刷新战败界面, 不能快速开始战斗
                        });
                    }
                    else
                    {
                        BattleMainFrame.Instance.CallWapperFunction("DelayDoFight");	// 手工战斗会直接刷新战败界面, 不能快速开始战斗
                        battle3DState.ShowPrepareBattleUI(false);	// 下一波的时候，把prepare的信息隐藏
                    }
                }
            });
        }

        public override void LoadLeftArmyFormation()
        {
            if (HavePalaceFormation())
                LoadPalaceFormation();
            else
                battle3DState.LoadFormation(0);
        }

	    /// <summary>
	    /// Returns the second value of the first constraint entry whose first value is 3, or 0 if
	    /// there is none, e.g. entries [1,5] and [3,90] give 90.
	    /// </summary>
	    int GetConstrainTime (List<int> cons)
	    {
		    int adjustVale = 0;
		    int[][] srcCons = PlaybackElem.ToIntsInts (cons.ToArray ());
		    foreach(int[] con in srcCons)
			    if(con[0] == 3)
			    {
				    adjustVale = con[1];
				    break;
			    }
		    return adjustVale;
	    }

        public override BattleConstrains CreateConstrains()
        {
		    int[][] cons = PlaybackElem.ToIntsInts (RaidInstanceConfig.ConstrainData.ToArray ());

			// In type 3 with a fight under way, the palace's stored constrainTime is added to the
			// second value of the first entry whose first value is 3, e.g. 90 plus 30 gives 120.
			if(RaidInstanceConfig.EventInstanceConfig.Type == 3)
			{
				var raidPalace = App.Game.DataSysMgr.DataSysUser.ViewUser.raidPalace;
				if(raidPalace != null && raidPalace.isFighting)
				{
					foreach(int[] con in cons)
						if(con[0] == 3)
						{
							con[1] += raidPalace.constrainTime;
							break;
						}
				}
			}
			var result = new BattleConstrains (cons);
			return result;
        }

        public override void CompleteLeftArmyHeroInfo(HeroInfo hero)
        {
            // The palace army is rebuilt from raidPalace on each call. The stored HP and energy of
            // the first warrior of the same type are copied onto the hero.
            if (HavePalaceFormation())
            {
                view.PBViewUserRaidPalace raid_palace = App.Game.DataSysMgr.DataSysUser.ViewUser.raidPalace;
                ArmyInfo army = new ArmyInfo();
                army.Initiate(PlaybackElem.ToIntsInts(raid_palace.armyData.ToArray()), raid_palace.playbackVersion);
                int index = army.AllWarriors.FindIndex(e => e.Type == hero.Type);
                if (index != -1)
                {
                    hero.serverHp = army.AllWarriors[index].serverHp;
                    hero.serverEnergy = army.AllWarriors[index].serverEnergy;
                }
            }
        }

        public override void CompleteRightArmyInfo(ArmyInfo army)
        {
            // Enemy stat scaling is attached first; it is null when the level has neither an
            // attack nor an HP revision.
            army.TechSegments = GetCurrInstanceEnemySegments();
            // special effect
            if (RaidInstanceConfig.SpecialEffectID != 0)
            {
                // The effect ID and level pair is appended to every enemy hero's spells, e.g.
                // spells [4,1] with effect 12 at level 3 become [4,1,12,3].
                int[] effect = new int[] { RaidInstanceConfig.SpecialEffectID, RaidInstanceConfig.SpecialEffectLevel };
                foreach (WarriorInfo info in army.AllWarriors)
                {
                    if (info.IsHero)
                    {
                        var hero = (HeroInfo)info;
                        var orgEffect = new List<int>();
                        orgEffect.AddRange(hero.SpellsInfo);
                        orgEffect.AddRange(effect);
                        hero.SpellsInfo = orgEffect.ToArray();
                    }
                }
            }
        }

        public override void OnFight()
        {
            // Without a palace army the base fight handling runs; with one, the instance fight
            // starts directly.
            if (!HavePalaceFormation())
                base.OnFight();
            else
                battle3DState.StartInstanceFight();
            int constrainType = -1;
            int evnType = RaidInstanceConfig.EventInstanceConfig.Type;
            if (evnType == 3)
            {
                constrainType = 0;
                BattleMainFrame.Instance.ShowWaveCountItem();
				// 记录下战斗开始前积分值，用于战后显示增加情况
				orgScore = App.Game.DataSysMgr.DataSysUser.ViewUser.raidPalace.score;
            }
            else if (evnType == 2)
            {
                BattleMainFrame.Instance.ShowKillItem();
            }
        }

        public override String SurrenderTipString()
        {
            if (RaidInstanceConfig.EventInstanceConfig.Type == 3)
                return MultilanguageMgr.GetMutiText("text_1821");
            else
                return MultilanguageMgr.GetMutiText("text_1820");
        }

        public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
        {
            if (RaidInstanceConfig.EventInstanceConfig.Type == 1)
            {
                // For type 1, damage on a win is the dead boss's HP ability value, e.g. 10000,
                // which assumes the boss is the first entry in RightDeadWarriors. On a loss it is
                // the HP the boss lost, e.g. MaxHp 10000 and CurrentHp 6500 give 3500.
                int damage = 0;
                if (battleMgr.Result.IsLeftWin)
                {
                    Warrior boss = ArmyHelper.CreateSingle(battleMgr.Result.RightDeadWarriors[0], null);
                    Ability[] boss_ability = boss.Abilities;
                    int enegyIndex = Radical.FindIndex(boss_ability, e => e.type == AbilityType.hp);
                    if (enegyIndex != -1)
                        damage = (int)(boss_ability[enegyIndex].value);
                }
                else
                {
                    Hero boss = battleMgr.RightArmy.Heros[0];
                    damage = (int)boss.MaxHp - (int)boss.CurrentHp;
                }
                EventAdventrueResultFrame.Instance.Damage = damage;
            }
            HttpBattleSender.RaidInstanceFightRequest(playback, battleMgr.Result.IsLeftWin);
            // On a loss, the result title depends on whether the battle failed by a constraint.
            if (!battleMgr.Result.IsLeftWin)
            {
                if (battleMgr.FailedByConstrain)
                {
                    EventAdventrueResultFrame.Instance.TitleString = MultilanguageMgr.GetMutiText("text_1794");
                }
                else
                {
                    EventAdventrueResultFrame.Instance.TitleString = MultilanguageMgr.GetMutiText("text_1795");
                }
            }
            // Cleared so the finish coroutine waits for the server reply.
            Battle3DState.BattleResultMessageBack = false;
        }

        public override IEnumerator BattleFinishLaterCoroutine()
        {
            yield return new WaitForSeconds(3f);
            // Polls once per frame until the reply arrives, quitting if the battle state was left.
            // The network wait is shown unless GUI frame 305 is active.
            while (!Battle3DState.BattleResultMessageBack)
            {
                if (App.Game.GameStateMgr.ActiveState != battle3DState)
                    yield break;
                if (!App.Game.GUIFrameMgr.IsActive(305))
                    UICommon.ShowNetWait(false);
                yield return true;
            }
            battle3DState.SetBattleStateToIdle();
            DataSysEventAdventure eventSys = (DataSysEventAdventure)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_EVENT_ADVENTURE);
            // A type 3 reply that leaves a NextPlayback starts the next wave; any other case opens
            // the event result frame.
            if (RaidInstanceConfig.EventInstanceConfig.Type == 3 && eventSys.NextPlayback != null)
            {
			    // OffsetX is set to the camera x plus 10. This makes the next wave's InitCamera
			    // and LoadPalaceFormation treat it as a follow-up wave.
			    DataSysBattleGrid.OffsetX = App.Game.LogicSceneMgr.Camera.UnityCamera.transform.position.x + 10;
                view.PBViewUserRaidPalace data = App.Game.DataSysMgr.DataSysUser.ViewUser.raidPalace;
                // The config moves to the level for this difficulty and the server's current
                // waveCount, and Battle3DState gets the same config.
                RaidInstanceConfig = RaidInstanceConfig.EventInstanceConfig.GetLevelConfig(RaidInstanceConfig.Difficulty, data.waveCount);
                Battle3DState.CurrRaidInstanceLevelConfig = RaidInstanceConfig;
			    int lefttime = data.constrainTime;
			    int nextTime = GetConstrainTime(RaidInstanceConfig.ConstrainData);
                // The wave frame shows the wave count, the next wave's time from its constraints,
                // and the score gained since orgScore. Closing it re-enters the raid battle with
                // NextPlayback, which is then cleared.
                EventWaveResultFrame.Instance.Open(data.waveCount, nextTime, data.score - orgScore, () =>
                {
                    Battle3DState.EnterBattle(Battle3DState.EBattleType.eRaidInstance, eventSys.NextPlayback,
                        true, true, false);
                    eventSys.NextPlayback = null;
                });
            }
            else
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.EventAdventrueResultFrame);
            }
        }

        public override void Update()
        {
        }

        public override bool ShowBossHPBarStatic(out Warrior warrior)
        {
            BattleManager battle = battle3DState.GetBattleManager();
            // IsRevertShow swaps which army is used. Only type 1 has a static boss bar, and it
            // shows that army's first hero.
            Army needHpArmy = (battle.IsRevertShow ? battle.LeftArmy : battle.RightArmy);
            if (RaidInstanceConfig.EventInstanceConfig.Type == 1)
            {
                warrior = needHpArmy.Heros[0];
                return true;
            }
            warrior = null;
            return false;
        }

        private TechSegment[] GetCurrInstanceEnemySegments()
        {
            TechSegment segs = null;
            float atkScale = RaidInstanceConfig.RevisionAtk ;
            float hpScale = RaidInstanceConfig.RevisionHp;
            // Both revisions at zero means no enemy scaling at all.
            if (atkScale == 0f && hpScale == 0f)
                return null;

            TechInfo ability = new TechInfo();
            segs = new TechSegment(ability);
            // The attack revision scales both apScale and attackScale, and the HP revision scales
            // hpScale, all for TechTarget.All.
            if (atkScale != 0f)
            {
                ability.Delta(new TechItem(TechTarget.All, AbilityType.apScale, atkScale));
                ability.Delta(new TechItem(TechTarget.All, AbilityType.attackScale, atkScale));
            }
            if (hpScale != 0f)
            {
                ability.Delta(new TechItem(TechTarget.All, AbilityType.hpScale, hpScale));
            }
            return new TechSegment[] { segs };
        }

        private bool HavePalaceFormation()
        {
            // Only type 3 can have a palace army, and only when raidPalace holds army data.
            if (RaidInstanceConfig.EventInstanceConfig.Type != 3)
                return false;
            var raidPalace = App.Game.DataSysMgr.DataSysUser.ViewUser.raidPalace;
            return (raidPalace != null && raidPalace.armyData != null && raidPalace.armyData.Count > 0);
        }

        private void LoadPalaceFormation()
        {
            currentPalaceArmy.Clear();
            battle3DState.ClearFormation();

            DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser;
            view.PBViewUserRaidPalace raidPalace = dataUser.ViewUser.raidPalace;
            ArmyInfo army = new ArmyInfo();
            // Each warrior's type is its gid, and its leftGrid/topGrid give the placement.
            // Warriors without config or a matching owned hero are skipped.
            army.Initiate(PlaybackElem.ToIntsInts(raidPalace.armyData.ToArray()), raidPalace.playbackVersion);
            foreach (var warrior in army.AllWarriors)
            {
                int gid = warrior.Type;
                PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(gid);
                if (heroConf == null) continue;
                PBViewHero playerHero = dataUser.GetViewHeroByGid(gid);
                if (playerHero == null) continue;

                LogicObj obj = (App.Game.LogicSceneMgr.OperationMgr as EmbattleOperation).PutOneWarrior(
                    (int)warrior.leftGrid, (int)warrior.topGrid,
                    heroConf, new SelectCharacterIDs(playerHero.id, gid));
                currentPalaceArmy.Add(obj);
            }
            // On a follow-up wave the placed warriors are hidden until the camera flight in
            // InitCamera ends.
            if (DataSysBattleGrid.OffsetX > 0)
                battle3DState.StartCoroutine(hidePalaceFormation());
        }

        IEnumerator hidePalaceFormation()
        {
            // A warrior's Go can still be null right after placement. On a null one this waits a
            // frame and restarts the pass, ending only after a full pass hides every warrior.
            bool retry = true;
            while (retry)
            {
                retry = false;
                foreach (var warriorObj in currentPalaceArmy)
                {
                    if (warriorObj.Go == null)
                    {
                        yield return null;
                        retry = true;
                        break;
                    }
                    warriorObj.Go.SetActive(false);
                }
            }
        }
    }
}
