/*
 * Drives a standard adventure-instance battle from the level config in LevelConfig, which supplies
 * the scene name, fog colour, boss icon and boss intro popup. When Battle3DState.NeedInstanceBuff
 * is set, the left side changes in four ways: it loads a special formation, fights under a timeout
 * plus a four-hero limit, gets the level's extra spells on every hero, and reports no dead left
 * warriors to the server. OnFight saves formation slot 0 before starting, and OnBattleFinish sends
 * the result and clears BattleResultMessageBack. OnBattleQuit removes dynamic scene objects and
 * reopens the map frames while a coroutine resets the camera.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.UI;
using VALRORIO;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.Base.Sound;
using Guide;

namespace LittleEmpire2.GameLogic.GameState
{
    public class BattleInstanceState : BattleTypeState
    {
        private InstanceLevelConfig config;

        public InstanceLevelConfig LevelConfig
        {
            get { return config; }
            set { config = value; }
        }

        public override String GetSceneName()
        {
            // A leading '#' in the configured scene is stripped, so "#abc" loads scene "abc"; any
            // other value is used unchanged.
            if (LevelConfig.Scene.StartsWith("#"))
                return LevelConfig.Scene.Substring(1);
            else
                return LevelConfig.Scene;
        }

        public override bool IsRepeatScene()
        {
            return true;
        }

        public override bool ShowProgress()
        {
            return true;
        }

        public override int GetCurrentSceneColorIndex()
        {
            return LevelConfig.SceneColor;
        }

        public override void ChangeColorIndex()
        {
            Assets.Scripts.Battle.BattleSceneController.SetFog(LevelConfig);
        }

        public override void InitCamera()
        {
            DataSysAdventure adventure = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE); 
            int rank = adventure.GetLevelRank(LevelConfig.LevelID);
            battle3DState.CameraMoveTo(Battle3DState.EBattleCameraMoveType.eViewMyArmy, false, null);  
        }

        public override void LoadLeftArmyFormation()
        {
            // The buffed variant uses a special formation instead of saved slot 0, matching the
            // special rules in CreateConstrains and CompleteLeftArmyHeroInfo.
            if (Battle3DState.NeedInstanceBuff)
                battle3DState.LoadSpecialFormation();
            else
                battle3DState.LoadFormation(0);
        }

        public override BattleConstrains CreateConstrains()
        {
            if (Battle3DState.NeedInstanceBuff)
            {
                // The time limit comes from the global battleFightTime setting; the second
                // constraint caps the side at 4 heroes.
                int battleTime = App.Game.ConfigureMgr.Cfg.globalConf.battleFightTime;
                BattleConstrain[] cons = new BattleConstrain[] { new BattleConstrain(BattleConstrain.Type.Timeout,battleTime), new BattleConstrain(BattleConstrain.Type.HeroCount,4) };
                return new BattleConstrains(cons);
            }
            else
                return base.CreateConstrains();
        }

        public override void CompleteLeftArmyInfo(ArmyInfo army)
        {
        }

        public override void CompleteRightArmyInfo(ArmyInfo army)
        {
        }

        public override void CompleteLeftArmyHeroInfo(HeroInfo hero)
        {
            if (Battle3DState.NeedInstanceBuff)
            {
                // SpecialEffectInfo is a flat list read two values at a time, so its length must
                // be even. Each pair is appended after the hero's own spells, e.g. own [1,1] plus
                // buff [7,2,9,1] gives [1,1,7,2,9,1].
                List<int> buff = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(config.LevelID).SpecialEffectInfo;
                List<int> spell = new List<int>();
                spell.AddRange(hero.SpellsInfo);
                for (int i=0;i < buff.Count; i+=2)
                {
                    spell.Add(buff[i]);
                    spell.Add(buff[i + 1]);
                }
                hero.SpellsInfo = spell.ToArray();
            }
        }

        public override global::BattleMainFrameWapper.IconData GetRightIconData()
        {
            global::BattleMainFrameWapper.IconData boss = new global::BattleMainFrameWapper.IconData();
            boss.Visible = false;
            boss.Icon = LevelConfig.MonsterIcon;
            boss.Name = App.Game.ConfigureMgr.InstanceConfMgr.GetLevelName(LevelConfig);
            boss.level = -1;
            return boss;
        }

        public override void OnBattleQuit()
        {
            // The camera reset runs as a coroutine on battle3DState so it can wait across frames,
            // while the map frames below open at once.
            battle3DState.StartCoroutine(battleQuitLater());

            App.Game.LogicSceneMgr.DestroyLogicObjsByType((int)GameConfig.ELogicObjType.TYPE_DYNAMIC_SCENE_OBJ);

            // When the big map is skipped, only the instance map opens and it switches the scene
            // on close. Otherwise the big map owns the scene switch and the instance map is opened
            // as well, without one.
            if (App.Game.DataSysMgr.DataSysUser.SkipBigMap())
            {
                InstanceMapFrame.Instance.SwitchSceneOnClose = true;
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.InstanceMapFrame);
            }
            else
            {
                BigMapFrame.Instance.SwitchSceneOnClose = true;
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.BigMapFrame);
                InstanceMapFrame.Instance.SwitchSceneOnClose = false;
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.InstanceMapFrame);
            }
            App.SoundMgr.PlayBkMusic(MusicResources.city);
            if (GuideManager.Instance().InGuide)
            {
                GameObject[] arry = new GameObject[0];
                GuideManager.Instance().DisableOtherColliders(arry);
            }
        }

        IEnumerator battleQuitLater()
        {
            // Camera AI stops first. After 0.1 s the battle camera is reset, and 0.4 s later the
            // stored frame is popped and the level-up frame gets its chance to appear, about half
            // a second after quitting.
            App.Game.LogicSceneMgr.Camera.DeactiveCameraAI();
            yield return new WaitForSeconds(0.1f);
            battle3DState.ResetBattleCamera();
            yield return new WaitForSeconds(0.4f);
            App.Game.GUIFrameMgr.PopStoreFrame();
            PlayerUpgradeFrame.Instance.TryToShow();
        }

        public override void OnFight()
        {
            DataSysFormantion formation = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FORMATION) as DataSysFormantion;
            // Formation slot 0 is written to disk before the fight starts, so the layout used here
            // is the one kept.
            formation.SaveFormationToDisk(0, false);
            battle3DState.StartInstanceFight();
        }

        public override void OnBattleFinish(PlaybackData playback, BattleManager battleMgr)
        {
            if (Battle3DState.NeedInstanceBuff)
            {
                // With the instance buff active, the left side's losses are cleared before the
                // result goes to the server, so the server receives no dead left warriors.
                battleMgr.Result.LeftDeadWarriors.Clear();
            }
            HttpMsgSender.HttpBattleSender.InstanceFightRequest(playback, battleMgr.Result);
            // Cleared so that code waiting on the server reply treats the result as pending.
            Battle3DState.BattleResultMessageBack = false;
        }

        public override void Update()
        {
        }

        private TechSegment[] GetCurrInstanceEnemySegments()
        {
            return null;
        }

        public override void ShowBossHPBarDynamic(Warrior warrior)
        {
            // Only the configured boss triggers this. The HP bar gets the warrior every time, but
            // the intro popup also needs opponent info and a nonzero ShowBoss.
            if (LevelConfig != null && LevelConfig.BossID == warrior.Type)
            {
                BattleMainFrame.Instance.CallWapperFunction("SetBossWarrior", warrior);
                InstanceLevelConfig.OpponentInfo boss = LevelConfig.GetOpponent(LevelConfig.BossID);
                if (boss != null && LevelConfig.ShowBoss != 0)
                {
                    // The battle stays paused while BossInfoFrame is open. Its FinishCall is set
                    // before activation and is the only thing here that resumes the battle.
                    battle3DState.PauseBattle = true;
                    BossInfoFrame.Instance.Boss = boss;
                    BossInfoFrame.Instance.FinishCall = () => { battle3DState.PauseBattle = false; };
                    App.Game.GUIFrameMgr.Active((int)global::GUIFrameID.BossInfoFrame);
                }
            }
        }
    }
}
