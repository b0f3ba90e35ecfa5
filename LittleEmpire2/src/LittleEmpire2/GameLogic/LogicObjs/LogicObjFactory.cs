/*
 * Builds the scene's logic objects (level nodes, avatars, monsters, buildings, warriors and walls)
 * by pairing a loader with its owner LogicObj, adding components and registering states on that
 * owner, then calling Load. Most character factories go through CreateCharacter, which reads the
 * warrior config and returns null when it is missing, so those callers wrap their setup in a null
 * check. Building factories also add the object to the scene manager and then request the initial
 * state through LogicObjStateMgr.ChangeToState; if the owner is not loaded yet, that request is
 * stored and applied later by SetResReady. Temporary warriors can be promoted in place to battle
 * warriors, and two helpers attach skill-link lines and bone-mounted start effects.
 */
using VALRORIO;
using UnityEngine;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.GameState;
using config;
using Assets.Scripts.GameLogic.LogicObjs.Building;

using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.LogicObjs.RemoteBuilding;

using System.Collections.Generic;
using System;
namespace LittleEmpire2.GameLogic.LogicObjs
{
	class LogicObjFactory
	{
		public static LogicObj CreateLevelNode(GameObject levelNodeObject)
		{
            // The id comes from SysUtil.GenId, and the LogicObj is created by the loader itself,
            // so it is read back from loader.owner after Load.
            LogicObjLoader loader = new LevelNodeObjLoader(SysUtil.GenId(), LogicObjTypeID.OT_ADVENTURE_LEVEL_NODE);
			loader.Load(new LevelNodeObjLoaderParam(levelNodeObject));
			return loader.owner;
		}

		public static LogicObj CreateSampleAvatar(long guid, string name, Transform parent)
		{
            AvatarLoader loader = new AvatarLoader(guid, LogicObjTypeID.OT_AVATAR);
            // Components and states are attached to the owner before Load runs, so they already
            // exist when the loader finishes.
            LogicObj owner = loader.owner;

            // The start state recorded here is AST_IDLE, and a state with that id is registered
            // just below; ChangeToState does nothing for an id that GetState cannot find.
            owner.AddComp<AvatarStartStateComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.AvatarStartStateComp,
                (AvatarStartStateComp comp) =>
                {
                    comp.startState = LogicObjStateID.AST_IDLE;
                });

            owner.AddComp<Assets.Scripts.GameLogic.LogicObjs.Component.WanderWarriorComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.WanderWarriorComp);

            LogicObjState state;
            state = new AvatarIdleState(LogicObjStateID.AST_IDLE, owner.LogicObjStateMgr);
            owner.LogicObjStateMgr.AddState(state);

            loader.Load(new SingleObjectLoaderParam(name, parent));

            return owner;
		}

        public static LogicObj CreateMonster(long guid, int type, Transform parent)
        {
            // CreateCharacter returns null when the warrior config for the type is missing, hence
            // the null check before any setup.
            LogicObj owner = CreateCharacter(guid, LogicObjTypeID.OT_TERRAINMONSTER, type, parent, Vector3.zero);

            if (owner != null)
            {
                owner.AddComp<AvatarStartStateComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.AvatarStartStateComp,
                    (AvatarStartStateComp comp) =>
                    {
                        comp.startState = LogicObjStateID.AST_ATTACK;
                    });

                // The path component is added in its disabled form, unlike the start-state
                // component above it.
                owner.AddCompDisable<AvatarPathComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.AvatarPathComp);

                LogicObjState state;
                state = new AvatarAttackState(LogicObjStateID.AST_ATTACK, owner.LogicObjStateMgr);
                owner.LogicObjStateMgr.AddState(state);
            }
            
            return owner;
        }

		public static LogicObj CreateCharacter(long guid, int logicObjType, int type, Transform parent, Vector3 localPosition, float scale = 0)
		{
			// A missing config makes this factory return null without creating a loader.
			var conf = App.Game.ConfigureMgr.GetWarriorConf(type);
			if (conf == null)
			{
				return null;
			}

            // A scale of 0 means the config value is used, for example a sceneSize of 1.5 gives a
            // scale of 4.5; any nonzero argument is used as given.
            if (scale == 0)
                scale = conf.sceneSize * 3;

            MonsterLoader loader = new MonsterLoader(guid, logicObjType);
            var loaderParam = new CharacterLoaderParam(conf.model, conf.texture, scale, conf.shadowX, conf.shadowY, conf.effectDetailList, parent);
            // The local position is set on the parameter object rather than through the
            // constructor, because the constructor has no position argument.
            loaderParam.localPosition = localPosition;
            loader.Load(loaderParam);

            return loader.owner;
		}

        public static LogicObj CreateHarvestSoldier(long guid, int soldierType, long targetBuildingKey, long buildingKey, Transform parent)
        {
            // Harvest soldiers start in fade-in, then follow the target building and later fade
            // out; buildingKey goes to the fade-in state and targetBuildingKey to the follow
            // state.
            LogicObj owner = CreateCharacter(guid, LogicObjTypeID.OT_AVATAR, soldierType, parent, Vector3.zero);

            if (owner != null)
            {
                owner.AddComp<AvatarStartStateComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.AvatarStartStateComp,
                    (AvatarStartStateComp comp) =>
                    {
                        comp.startState = LogicObjStateID.AST_FadeIn;
                    });

                owner.LogicObjStateMgr.AddState(new AvatarFadeInState(owner.LogicObjStateMgr, buildingKey));
                owner.LogicObjStateMgr.AddState(new AvatarFollowBuildingState(owner.LogicObjStateMgr, soldierType, targetBuildingKey));
                owner.LogicObjStateMgr.AddState(new AvatarFadeOutState(owner.LogicObjStateMgr));
            }
            
            return owner;
        }

        public static LogicObj CreateBornHero(long guid, int soldierType, long targetBuildingKey, long buildingKey, Transform parent)
        {
            // The setup is the same as CreateHarvestSoldier, with the same three states and the
            // same fade-in start state.
            LogicObj owner = CreateCharacter(guid, LogicObjTypeID.OT_AVATAR, soldierType, parent, Vector3.zero);

            if (owner != null)
            {
                owner.AddComp<AvatarStartStateComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.AvatarStartStateComp,
                    (AvatarStartStateComp comp) =>
                    {
                        comp.startState = LogicObjStateID.AST_FadeIn;
                    });

                owner.LogicObjStateMgr.AddState(new AvatarFadeInState(owner.LogicObjStateMgr, buildingKey));
                owner.LogicObjStateMgr.AddState(new AvatarFollowBuildingState(owner.LogicObjStateMgr, soldierType, targetBuildingKey));
                owner.LogicObjStateMgr.AddState(new AvatarFadeOutState(owner.LogicObjStateMgr));
            }

            return owner;
        }


		/// <summary>
		/// Returns the model name from the upgrade config for this type and level, or an empty
		/// string when no such config exists.
		/// </summary>
		public static String GetBuildingMeshName(int Type,int Level)
		{
			PBBuildingUpgradeConf UpgradeConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(Type, Level);
			if(UpgradeConf == null)
			{
				return string.Empty;
			}

			return UpgradeConf.model;
		}
		
		public static string GetBuildingTexName(int Type,int Level)
		{
			PBBuildingUpgradeConf UpgradeConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(Type, 0);
			return UpgradeConf.texture;
		}

		public static LogicObj CreateSampleBuilding(long guid,
			Vector3 position, 
			int type, 
			Transform parentTransform,
			int level = 0,
			view.PBViewBuilding build = null,
            bool isAsyncLoad = false)
		{
			// The prefab name depends on the level, and the lightmap name is the texture name plus
			// "_lm"; for example, a texture "farm" gives "farm_lm".
			var buildingPrefabName = GetBuildingMeshName(type, level);
			var buildingLightmapName = GetBuildingTexName(type, level);

            BuildingLoader buildingLoader = new BuildingLoader(guid, LogicObjTypeID.OT_BUILDING, type, parentTransform);
			var buildingObj = buildingLoader.owner;
			buildingObj.LocalPosition = position;

            if (build != null)
            {
                // ServerId is only set when server data is passed in; without it, the object keeps
                // whatever ServerId it was created with.
                buildingObj.ServerId = build.key;
            }

            PBBuildingConf conf = App.Game.ConfigureMgr.GetBuildingConf(type);

            // The ground-effect component is added from inside this initializer, so it is attached
            // only when the data component is initialized.
            buildingObj.AddComp<SampleBuildingDataComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp,
                (SampleBuildingDataComp comp) =>
                {
                    comp.Initiate(conf, level);
                    comp.BuildingData = build;
                    buildingObj.AddCompDisable<SampleBuildingGroundEffectComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingGroundEffectComp);
                });

			buildingObj.AddCompDisable<SampleBuildingSelectedAnimComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingSelectedAnimComp);
			buildingObj.AddCompDisable<SampleBuildingSelectEffectComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingSelectEffectComp);
			buildingObj.AddCompDisable<SampleBuildingClrEffectComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingClrEffectComp);
			buildingObj.AddCompDisable<SampleBuildingCountDownComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingCountDownComp);
			buildingObj.AddCompDisable<SampleBuildingHelperComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingHelperComp);

            #region 是否参与寻路计算，墙需要计算障碍物，道路不需要考虑
            switch (type)
            {
                case (int)GlobalType.Road1:
                case (int)GlobalType.Road2:
                    break;
                default:
                    // Buildings other than the two road types get an A* obstacle component, but
                    // only while the active game state is a BuildingState; WaitBuilding(true) is
                    // called on that state's pathfinding manager before the component is added.
                    if ((App.Game.GameStateMgr.ActiveState as BuildingState) != null)
                    {
                        BuildingState bdSt = App.Game.GameStateMgr.ActiveState as BuildingState;
                        bdSt.pathfindingManager.WaitBuilding(true);
                        buildingObj.AddComp<BuildingAStar>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.BuildingAStar,
                            (BuildingAStar comp) =>
                            {
                                comp.Initiate(conf);
                            });
                    }
                    break;
            }
            #endregion

            #region 连线设置
            // Roads get a connection component set up with "PrefabRoadSide" and walls and turrets
            // get one with "CityWallPrefab"; every other type gets no connection component.
            switch (type)
            {
                case (int)GlobalType.Road1:
                case (int)GlobalType.Road2:
                    buildingObj.AddComp<ConnectionComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.ConnectionComp,
                        (ConnectionComp comp) =>
                        {
                            comp.Initiate("PrefabRoadSide", 2, true);
                        });
                    break;
                case (int)GlobalType.citywall:
                case (int)GlobalType.turret:
                    buildingObj.AddComp<ConnectionComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.ConnectionComp,
                        (ConnectionComp comp) =>
                        {
                            comp.Initiate("CityWallPrefab", 3, false);
                        });
                    break;
            }
            #endregion
			
			// All eight building states are registered before Load, so BST_NORMAL can be found
			// when ChangeToState runs at the end.
			LogicObjState state;
			state = new SampleBuildingNormalState(LogicObjStateID.BST_NORMAL,
				buildingObj.LogicObjStateMgr);
            buildingObj.LogicObjStateMgr.AddState(state);
			state = new SampleBuildingSelectedState(LogicObjStateID.BST_SELECTED,
				buildingObj.LogicObjStateMgr);
            buildingObj.LogicObjStateMgr.AddState(state);
			state = new SampleBuildingCreatingState(LogicObjStateID.BST_CREATING,
				buildingObj.LogicObjStateMgr);
            buildingObj.LogicObjStateMgr.AddState(state);
			state = new SampleBuildingTransformingState(LogicObjStateID.BST_TRANSFORMING,
				buildingObj.LogicObjStateMgr);
            buildingObj.LogicObjStateMgr.AddState(state);
            state = new SampleBuildingCountdownState(LogicObjStateID.BST_BUILDING_COUNTDOWN,
                buildingObj.LogicObjStateMgr);
            buildingObj.LogicObjStateMgr.AddState(state);
            state = new SampleBuildingToBagState(LogicObjStateID.BST_BUILDINGTOBAG,
                buildingObj.LogicObjStateMgr);
            buildingObj.LogicObjStateMgr.AddState(state);
            state = new SampleBuildingProduceState(LogicObjStateID.BST_BUILDINGPRODUCE,
                buildingObj.LogicObjStateMgr);
            buildingObj.LogicObjStateMgr.AddState(state);
            state = new SampleBuildingProduceCompleteState(LogicObjStateID.BST_BUILDINGPRODUCECOMPLETE,
                buildingObj.LogicObjStateMgr);
			buildingObj.LogicObjStateMgr.AddState(state);
			BuildingLoaderParam param = new BuildingLoaderParam(
				buildingPrefabName, 
				buildingLightmapName, 
				buildingLightmapName + "_lm", 
				false);
            // The async flag is copied onto the parameter object, since the BuildingLoaderParam
            // constructor does not take it.
            param.isAsyncLoad = isAsyncLoad;
			buildingLoader.Load(param);
			
			App.Game.LogicSceneMgr.AddLogicObj(buildingObj);
			// If an async load has not finished, ChangeToState only stores BST_NORMAL, and
			// SetResReady applies it once resources are ready.
			buildingObj.LogicObjStateMgr.ChangeToState(LogicObjStateID.BST_NORMAL);

			return buildingObj;
		}
		
		public static LogicObj CreateRemoteBuilding(long guid,
			Vector3 position, 
			int type, 
			Transform parentTransform,
			int level = 0,
			view.PBViewBuilding build = null)
		{
			var buildingPrefabName = GetBuildingMeshName(type, level);
			var buildingLightmapName = GetBuildingTexName(type, level);

			BuildingLoader buildingLoader = new BuildingLoader(guid, LogicObjTypeID.OT_REMOTEBUILDING, type, parentTransform);
			var buildingObj = buildingLoader.owner;
			buildingObj.LocalPosition = position;
			
			// The remote data component stores the type, the level and the optional server data,
			// and it gets no pathfinding or connection components.
			buildingObj.AddComp<RemoteBuildingDataComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.RemoteBuildingDataComp,
                (RemoteBuildingDataComp comp) =>
                {
                    comp.CreateType = type;
                    comp.Level = level;
                    comp.BuildingData = build;
            });
			
			LogicObjState state;
			state = new RemoteBuilding.RemoteBuildingNormalState(LogicObjStateID.StRemoteBuildingNormal,
				buildingObj.LogicObjStateMgr);
			buildingObj.LogicObjStateMgr.AddState(state);
			BuildingLoaderParam param = new BuildingLoaderParam( 
				buildingPrefabName, 
				buildingLightmapName, 
				buildingLightmapName + "_lm", 
				true);
			buildingLoader.Load(param);

			App.Game.LogicSceneMgr.AddLogicObj(buildingObj);
			// state.ID is StRemoteBuildingNormal, the only state registered on this object.
			buildingObj.LogicObjStateMgr.ChangeToState(state.ID);
			return buildingObj;
		}

		public static LogicObj CreateTempWarroir(long guid, PBWarriorItemConf conf, bool left, int gender)
		{
			var loader = new CharacterLoader(guid, LogicObjTypeID.OT_TEMP_WARRIOR, true);
			LogicObj owner = loader.owner;
            // Every temporary-warrior factory adds CharacterDataComp, which
            // CreateWarroirByTempWarroir later reads to attach the battle data.
            owner.AddComp<CharacterDataComp>(LogicObj.CharacComps.CharacterDataComp);
            loader.Load(new CharacterLoaderParam(conf, gender));
			return owner;
		}

        public static LogicObj CreateTempUserHeroWarroir(long guid, PBWarriorItemConf conf, int gender)
        {
            var loader = new CharacterLoader(guid, LogicObjTypeID.OT_TEMP_WARRIOR, true);
            LogicObj owner = loader.owner;
            owner.AddComp<CharacterDataComp>(LogicObj.CharacComps.CharacterDataComp);

            
            // The config category is parsed by name with case ignored, and Enum.Parse throws when
            // the text matches no WarriorCategory member.
            var category = (VALRORIO.WarriorCategory)Enum.Parse(typeof(VALRORIO.WarriorCategory), conf.category.ToString(), true);
            // The model is scaled to 0.7 when the parsed category value is 0, and to 1 for every
            // other category.
            float scale = (int)category == 0 ? 0.7f : 1f;
            loader.Load(new CharacterLoaderParam(conf.GetModelByGender(gender), conf.GetTextureByGender(gender), scale, conf.shadowX, conf.shadowY, conf.effectDetailList));
            return owner;
        }

        public static LogicObj CreateTempWarroir(long guid, GameObject clone)
        {
            // No model is loaded here; the fake loader takes an existing GameObject, which becomes
            // this object's scene object.
            var loader = new LogicObjFakeLoader(guid, LogicObjTypeID.OT_TEMP_WARRIOR);
            LogicObj owner = loader.owner;
            owner.AddComp<CharacterDataComp>(LogicObj.CharacComps.CharacterDataComp);
            loader.Load(new SingleObjectFakeLoaderParam(clone));
            return owner;
        }

        /// <summary>
        /// Promotes a temporary warrior in place by changing its type to OT_WARRIOR, setting
        /// Warrior on its existing CharacterDataComp and adding the battle components, then returns
        /// the same instance. The object must carry CharacterDataComp, which each CreateTempWarroir
        /// variant adds.
        /// </summary>
        public static LogicObj CreateWarroirByTempWarroir(LogicObj tempWarrior, Warrior warrior)
        {
            tempWarrior.Type = LogicObjTypeID.OT_WARRIOR;
            var comp = tempWarrior.GetComp(LogicObj.CharacComps.CharacterDataComp) as CharacterDataComp;
            comp.Warrior = warrior;
            AddWarriorComps(warrior, tempWarrior);

			return tempWarrior;
        }


        public static LogicObj CreateWarroir(long guid, Warrior warrior, int gender)
		{
            // The config is looked up by the warrior's configured type, and the method returns
            // null when that config is missing.
            var conf = App.Game.ConfigureMgr.GetWarriorConf(warrior.Config.type);
            if (conf == null)
            {
                return null;
            }

            var loader = new CharacterLoader(guid, LogicObjTypeID.OT_WARRIOR, false);
            LogicObj owner = loader.owner;
            
                owner.AddComp<CharacterDataComp>(LogicObj.CharacComps.CharacterDataComp,
                    (CharacterDataComp comp) =>
                    {
                        comp.Warrior = warrior;
                        comp.isLeftSide = warrior.IsShowingLeft;
                    });
            

            AddWarriorComps(warrior, owner);
			
			var param = new CharacterLoaderParam(conf, gender);
            // The spawn point maps the warrior's WorldX and WorldZ onto the ground plane with y
            // set to 0.
            param.localPosition = new Vector3(warrior.WorldX, 0, warrior.WorldZ);

            loader.Load(param);

			return owner;
		}

        /// <summary>
        /// Adds the effect, animation, HP and warrior components, plus a prespell component for
        /// heroes whose army's IsP is false.
        /// </summary>
        static void AddWarriorComps(Warrior warrior, LogicObj owner)
        {
            // AddCompImmediate is used because its returned EffectComp is needed by the
            // AnimationComp initializer below.
            var  effectComp = owner.AddCompImmediate<EffectComp>(LogicObj.CharacComps.EffectComp);
            owner.AddComp<AnimationComp>(LogicObj.CharacComps.AnimationComp,
                (AnimationComp comp) =>
                {
                    // The walk-speed scale passed to the animation component is derived from the
                    // warrior's type.
                    comp.Initiate(effectComp, WarriorComp.GetWalkSpeedScale(warrior.Type));
                });
            owner.AddComp<HPComp>(LogicObj.CharacComps.HPComp,
                (HPComp comp) =>
                {
                    comp.Initiate(warrior);
                });
			owner.AddComp<WarriorComp>(LogicObj.CharacComps.WarriorComp,
				(WarriorComp comp) =>
				{
					comp.Initiate(warrior);
				});

            if (!warrior.Army.IsP && warrior.IsHero)
            {
                owner.AddComp<Assets.Scripts.GameLogic.LogicObjs.Component.PrespellComp>(LogicObj.CharacComps.PrespellComp,
                    (Assets.Scripts.GameLogic.LogicObjs.Component.PrespellComp comp) =>
                    {
                        comp.Initiate(warrior);
                    });
            }
        }

        public static LogicObj CreateWall(long guid, Warrior warrior)
        {
            var conf = App.Game.ConfigureMgr.GetWarriorConf(warrior.Config.type);
            if (conf == null)
            {
                return null;
            }

            // A wall has no model: an empty GameObject named "wall" is wrapped by the fake loader,
            // and it gets only the effect and warrior components.
            var loader = new LogicObjFakeLoader(guid, LogicObjTypeID.OT_WARRIOR);
            LogicObj owner = loader.owner;
            owner.AddComp<EffectComp>(LogicObj.CharacComps.EffectComp);
            owner.AddComp<WarriorComp>(LogicObj.CharacComps.WarriorComp,
                (WarriorComp comp) =>
                {
                    comp.Initiate(warrior);
                });
			
            var go = new GameObject("wall");
			
            loader.Load(new SingleObjectFakeLoaderParam(go));

			// The position is written after Load, on owner.Go in world coordinates, whereas
			// CreateWarroir passes a local position through the loader parameter.
			owner.Go.transform.position = new Vector3(warrior.WorldX, 0, warrior.WorldZ);

			return owner;
        }

        public static LogicObj CreateWonderHero(long guid, int heroType, long buildingKey, Transform parent)
        {
            LogicObj owner = CreateCharacter(guid, LogicObjTypeID.OT_AVATAR, heroType, parent, Vector3.zero);
            
            if (owner != null)
            {
                owner.AddComp<AvatarStartStateComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.AvatarStartStateComp,
                    (AvatarStartStateComp comp) =>
                    {
                        comp.startState = LogicObjStateID.AST_FadeIn;
                    });
                owner.AddComp<Assets.Scripts.GameLogic.LogicObjs.Component.WanderWarriorComp>(Assets.Scripts.GameLogic.LogicObjs.ComponentID.WanderWarriorComp,
                    (Assets.Scripts.GameLogic.LogicObjs.Component.WanderWarriorComp comp) =>
                    {
                        comp.warriorType = heroType;
                    });

                AvatarFadeInState fadeInState = new AvatarFadeInState(owner.LogicObjStateMgr, buildingKey);
                // The fade-in state hands over to AST_IDLE, which is registered next, rather than
                // to whatever state it would otherwise choose.
                fadeInState.nextStateType = LogicObjStateID.AST_IDLE;
                owner.LogicObjStateMgr.AddState(fadeInState);
                AvatarIdleState idleState = new AvatarIdleState(LogicObjStateID.AST_IDLE, owner.LogicObjStateMgr);
                idleState.randomStart = false;
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so
                // totalTime is a whole number from 30 to 119.
                idleState.totalTime = UnityEngine.Random.Range(30, 120);
                owner.LogicObjStateMgr.AddState(idleState);
                // The same buildingKey is used for the fade-in state and the follow state.
                owner.LogicObjStateMgr.AddState(new AvatarFollowBuildingState(owner.LogicObjStateMgr, heroType, buildingKey));
                owner.LogicObjStateMgr.AddState(new AvatarFadeOutState(owner.LogicObjStateMgr));
            }

            return owner;
        }

		/// <summary>
		/// Acts only when the action has a nonzero spell type whose skill config uses the linking
		/// fly path, and when the source's EffectComp reports that linking for that spell is
		/// prepared. The link runs from the source's hand bone to the first target's hand bone.
		/// </summary>
		public static void CheckSkillLinking(VALRORIO.Actions.WeaponAction action)
		{
			if (action.SpellConfig.type != 0)
			{
				var conf = App.Game.ConfigureMgr.GetSkillConf(action.SpellConfig.type);
				if (conf.pathType == (int)WeaponComp.WeaponFlyPathType.linking)
				{
					var sourceObj = App.Game.LogicSceneMgr.GetLogicObjectByWarrior(action.Source);
					var sourceEffect = sourceObj.GetComp(LogicObj.CharacComps.EffectComp) as EffectComp;
					if (!sourceEffect.SkillLinkingPrepared(action.SpellConfig.type))
					{
						return;
					}

					var sourceTransform = sourceEffect.GetBoneTransformByType(EffectPointType.Hands);

					var targetObj = App.Game.LogicSceneMgr.GetLogicObjectByWarrior(action.FirstTarget);
					var targetEffect = targetObj.GetComp(LogicObj.CharacComps.EffectComp) as EffectComp;
					var targetTransform = targetEffect.GetBoneTransformByType(EffectPointType.Hands);

					// The line prefab is loaded from Resources using the skill's flyEffect path,
					// and its LineRenderer is enabled with both ends set to Vector3.one before the
					// renderer goes to StartSkillLinking.
					var lineObj = UnityEngine.Object.Instantiate(Resources.Load(conf.flyEffect)) as GameObject;
					var lineRender = lineObj.GetComponent<LineRenderer>();
					lineRender.enabled = true;
					lineRender.SetPosition(0, Vector3.one);
					lineRender.SetPosition(1, Vector3.one);

					sourceEffect.StartSkillLinking(action.SpellConfig.type, action.Source, sourceTransform, action.FirstTarget, targetTransform, lineRender);
				}
			}
		}
        /// <summary>
        /// Attaches each configured start effect to a bone found by name under go, or to go itself
        /// when the bone name is not found. Returns at once for a null object or a null or empty
        /// list.
        /// </summary>
        public static void SuitWarriorEffect(GameObject go, List<PBSkillEffectDetailConf> effectDetailList)
        {
			if (null == go || effectDetailList == null || effectDetailList.Count == 0)
			{
				return;
			}
			
			// 建立骨骼
			var boneList = new Dictionary<string, GameObject>();
			// The true argument includes inactive children, and the root's own Transform is also
			// returned. When names repeat, only the first object with that name is kept in the
			// map.
			var trans = go.GetComponentsInChildren<Transform>(true);
			foreach (var tran in trans)
			{
				if (!boneList.ContainsKey(tran.gameObject.name))
				{
					boneList.Add(tran.gameObject.name, tran.gameObject);
				}
			}

			foreach (var effect in effectDetailList)
			{
                GameObject parentBone = go;
				if (boneList.ContainsKey(effect.boneName))
				{
                    parentBone = boneList[effect.boneName];
				}
				
				// An effect whose start resource fails to load is skipped, and the loop goes on to
				// the next one.
				var start = App.ResourceMgr.LoadRes(effect.startEffectName );
				if (start != null)
				{
					// The offset is converted from the bone's local space to a world point, and
					// the effect is created there and then parented to the bone.
					var start_position = parentBone.transform.TransformPoint(new Vector3(effect.startPositionZ, effect.startPositionY, effect.startPositionX));
					GameObject start_effect = UnityEngine.Object.Instantiate(start, start_position, Quaternion.identity) as GameObject;
					start_effect.transform.parent = parentBone.transform;

					FollowParent.Active(start_effect, parentBone.transform, Vector3.zero, Space.World);
					
					// All particle systems, inactive ones included, are cleared and stopped, so
					// the attached effect starts out idle.
					var allParticles = start_effect.GetComponentsInChildren<ParticleSystem>(true);
					foreach (var p in allParticles)
					{
						p.Clear();
						p.Stop();
					}
					
					start_effect.AddComponent<EffectInvoker>();
				}
			}
        }

    }
}
