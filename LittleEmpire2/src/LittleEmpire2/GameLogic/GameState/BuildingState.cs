/*
 * Runs the city-building game state. On Enter it caches the scene's root, other, env and camera
 * objects, subscribes to building and soul events, and rebuilds the camera, GUI, terrain,
 * pathfinding and building objects from the building data system. Server-driven building creates,
 * deletes and updates arrive as events and go to handlers that update the data systems, switch
 * logic-object states and recount max population. Public methods switch the scene operation
 * manager between normal, create and translate modes, take buildings out of the bag, and push or
 * pop the crusade and alliance adventure fields. Update counts down the delayed city music during
 * the intro CG and the delayed activity frame. Exit unsubscribes the handlers, removes camera
 * components and sends the building transform change request.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using Assets.Scripts.Base.Util;
using LittleEmpire2.GameLogic.UI;
using System.Linq;
using System.Collections.Generic;
using System;
using config;
using InputManager = LittleEmpire2.Base.InputManager;
using Assets.Scripts.Battle;
using Assets.Scripts.GameLogic.LogicObjs.Building;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Operation;
using view;

namespace LittleEmpire2.GameLogic.GameState
{
    /// <summary>
    /// Game state for the city scene. The public scene references are cached across enters, so a
    /// later Enter reuses them instead of searching the scene again.
    /// </summary>
    public class BuildingState : GameState
    {
        /// <summary>
        /// Current interaction mode. ToCreateBuildingOperation sets it to create,
        /// ToTranslateOperation sets it to translate, and Enter and ToNormalOperation set it to
        /// normal.
        /// </summary>
        public enum BuildingMode
        {
            create,
            translate,
            normal
        }
        /// <summary>
        /// Main camera object. It is found on the first Enter and kept; later enters restore its
        /// position and rotation from the values captured that first time.
        /// </summary>
        public GameObject mainCamGo;
        /// <summary>
        /// Intro CG instance. Enter creates it when App.Game.NeedCg is set, and OnCgOver or Exit
        /// destroys it and sets this back to null.
        /// </summary>
        public GameObject cityCG;
        /// <summary>
        /// Non-null exactly while the clan map island exists; IsInClanMap reads it, ToClanMap sets
        /// it and LeaveClanMap clears it.
        /// </summary>
        public GameObject clanIsland = null;
        /// <summary>
        /// Scene root transform. While it is null, NeedSwitchingScene reports that the city scene
        /// still has to be loaded.
        /// </summary>
        public Transform root;
        public Transform other;
        public Transform env;
        public Transform battleAnchor;
        public Transform ocean;
        public Transform battleIsland;
        /// <summary>
        /// Parent for every building object, found at APath/GlobalPanel under root; CreateBuilding
        /// and ToCreateBuildingOperation both create buildings under it.
        /// </summary>
        public Transform global;
        /// <summary>
        /// Taken from the APath child of root in InitPathfinding and initialised with the current
        /// city level on every Enter.
        /// </summary>
        public PathfindingManager pathfindingManager;
        /// <summary>
        /// Render settings captured from the scene on the first Enter. Every enter, the first
        /// included, pastes them again with the same argument.
        /// </summary>
        private RenderSettingData renderSettingData;
        /// <summary>
        /// Pose of the main camera when it was first found; restored on each later Enter so a new
        /// visit starts from the same view.
        /// </summary>
        private Vector3 originCameraPosition;
        private Quaternion originCameraRotation;
        public BuildingMode mode = BuildingMode.normal;
        /// <summary>
        /// Cleared by InitBuildings after the first run, so the building-create info and the
        /// delayed activity frame are set up only on the first entry into this state.
        /// </summary>
        private bool firstEnter = true;
        /// <summary>
        /// Seconds left, while the intro CG plays, before city music replaces the beach loop. Enter
        /// sets it to 9 and Update counts it down.
        /// </summary>
        private float cgTime;
        /// <summary>
        /// True only while Update still has to switch to city music after the CG.
        /// </summary>
        private bool needDelayBkMusic;
        /// <summary>
        /// The id is passed to the GameState base class, which the state manager uses to look this
        /// state up.
        /// </summary>
        public BuildingState(int id) : base(id) { }
        
        /// <summary>
        /// With ActivityFrameDelay, schedules the second activity frame one second after the first
        /// entry, only for players above level 25 whose current newbie list id is 0.
        /// </summary>
        private bool BeginShowActivityFrame;
        private float ActivityFrameDelay;
        /// <summary>
        /// Crusade field component under ROOT/root. Enter and PushToCrusadeField find it or add it,
        /// and Exit clears it.
        /// </summary>
        private LittleEmpire2.GameLogic.City.CrusadeField crusadeField;
        private AllianceAdventureField allianceAdventureField;

        /// <summary>
        /// Static, so it is shared by all instances of this state. When it is true, Enter sends the
        /// alliance war map request.
        /// </summary>
        public static bool needGoToWarMap = false;
        /// <summary>
        /// True until root has been found, so the first Enter asks for the scene switch and later
        /// enters do not.
        /// </summary>
        public override bool NeedSwitchingScene
        {
            get
            {
                if (root == null)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Null after Exit until the next Enter finds the component or adds it again.
        /// </summary>
        public LittleEmpire2.GameLogic.City.CrusadeField CrusadeField {
            get {
                return crusadeField;
            }
        }

        /// <summary>
        /// Cleared by Exit and set again on the next Enter, like CrusadeField.
        /// </summary>
        public AllianceAdventureField AllianceAdventureField {
            get {
                return allianceAdventureField;
            }
        }

        /// <summary>
        /// 是否显示所有外景或者内景
        /// </summary>
        /// <param name="show"></param>
        public void ShowEverything(bool show)
        {
            // Turns the camera and the four scene branches on or off together. battleIsland lies
            // under other and global lies under root, so they follow their parents.
            mainCamGo.SetActive(show);

            root.gameObject.SetActive(show);
            other.gameObject.SetActive(show);
            ocean.gameObject.SetActive(show);
            env.gameObject.SetActive(show);
        }

        /// <summary>
        /// Destroys the camera and three branches; ocean is a child of other and is destroyed with
        /// it.
        /// </summary>
        public void DestoryEverything()
        {
            GameObject.Destroy(mainCamGo);
            GameObject.Destroy(root.gameObject);
            GameObject.Destroy(other.gameObject);
            GameObject.Destroy(env.gameObject);
        }

        /// <summary>
        /// Signature for a callback that returns battle playback data.
        /// </summary>
        public delegate VALRORIO.Data.PlaybackData GetPlayback();
        /// <summary>
        /// Forwards the playback to the running city-to-battle transition. Returns false when there
        /// is no transition; only FlyToBattle creates one, and Exit destroys it.
        /// </summary>
        [Obsolete("No transition to battle now!")]
        public bool SetPlayback(VALRORIO.Data.PlaybackData playback)
        {
            if (transition != null)
            {
                transition.SetPlayback(playback);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only one transition can run at a time. The early return stops a second call from adding
        /// another transition component to env.
        /// </summary>
        [Obsolete("No transition to battle now!")]
        private void FlyToBattle(Battle3DState.EBattleType battleType, Vector3 controlPoint,Transform anchor, bool needPlayback = true)
        {
            if (transition != null)
                return;
            // Works only under the normal camera AI; with any other camera AI nothing happens.
            var ai = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
            if (ai != null)
            {
                // The anchor's parent and active flag are saved so the return callback can restore
                // them. The anchor is detached and activated so that hiding root or other in the
                // first callback cannot deactivate it along with a parent.
                var anchorParent = anchor.parent;
                var anchorActive = anchor.gameObject.activeSelf;
                anchor.parent = null;
                anchor.gameObject.SetActive(true);
                transition = env.gameObject.AddComponent<CityToBattleTransition>();
                // Passes the battle type, anchor, control point and playback flag, then two
                // callbacks and 1f. The first callback hides root and other of whatever building
                // state is active; the second runs on return from battle, as its comment says.
                transition.Execute(battleType,anchor, controlPoint, needPlayback, delegate()
                {
                  
                        BuildingState bs = App.Game.GameStateMgr.ActiveState as BuildingState;

                        if (bs != null)
                        {
                            bs.root.gameObject.SetActive(false);
                            bs.other.gameObject.SetActive(false);
                        }
                    
                }, delegate()
                {
                    // 从Battle回来，则把BattleAnchor恢复原位并关闭
                    anchor.gameObject.SetActive(anchorActive);
                    anchor.parent = anchorParent;

                    // Fetches the building state from the state manager by id, not through this
                    // instance, and hides all of it, including the main camera.
                    BuildingState state = App.Game.GameStateMgr.GetState((int)GameStateID.ST_BUILDING) as BuildingState;
                    if (state != null)
                    {
                        state.ShowEverything(false);
                    }
                }, 1f);
            }
        }

        #region 用户建筑信息增加
        /// <summary>
        /// Handler for UserBuildingCreate. It reads the new buildings from user.Creates, appends
        /// each one to BuildList, and binds the object placed by the current create operation to
        /// the server key. It then either starts another placement of the same type or returns to
        /// normal mode and focuses the camera on the new building.
        /// </summary>
        private void BuildingCreate(GameEvent.Event even)
        {
            // 逻辑层里的建筑创建消息是先执行，所以先取到这里
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            DataSysBuildings building = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Building) as DataSysBuildings;

            view.PBViewBuilding createdView = null;
            LogicObj buildObj = null;
            // With several created views, createdView ends as the last one, and each pass reads
            // the same createdObj from the create operation.
            foreach (view.PBViewBuilding buildView in user.Creates.buildings)
            {
                createdView = buildView;
                building.BuildList.Add(buildView);
                // The object comes from the operation that placed it, not from a new factory call;
                // a null createdObj skips the rest of that pass.
                if (App.Game.LogicSceneMgr.OperationMgr != null)
                {
                    buildObj = (App.Game.LogicSceneMgr.OperationMgr as CreateBuildingOperation).createdObj;
                    if (buildObj == null)
                        continue;
                    // Binding the server key lets later update and delete events find this object
                    // through GetObjByServerId.
                    buildObj.ServerId = buildView.key;
                    DataSysSoldierRecruitment soldierRec = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Recruitment) as DataSysSoldierRecruitment;
                    // The recruitment data's current id now points at the newly created building.
                    soldierRec.CurrentId = buildObj.ServerId;

                    SampleBuildingDataComp buildingComp = buildObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
                    buildingComp.BuildingData = buildView;
                    //播放完成动画
                    buildObj.LogicObjStateMgr.ChangeToState((int)SampleObjStateType.BUILD_FINISHED);
                    // Recruit buildings get a recruitment unit under their key, as CreateBuilding
                    // gives them when the city loads.
                    if (buildView.type == (int)buildingType.RECRUIT || buildView.type == (int)buildingType.RECRUIT_RIDE)
                    {
                        soldierRec.AddUnitSoldierInfo(buildObj.ServerId);
                    }

                    // Soldier and ride upgrade buildings get their upgrade info set up under the
                    // new key, matching CreateBuilding.
                    if (buildView.type == (int)buildingType.SOLDIER_UPGRADE|| buildView.type == (int)buildingType.RIDE_UPGRADE)
                    {
                        DataSysSoldierUpgrade upSol = App.Game.DataSysMgr.GetDataSys((int)DataSysType.SoldierUpgrade) as DataSysSoldierUpgrade;
                        upSol.InitSoldierUpgradeInfo(buildView.key);
                    }

                    // A timeLeft of zero or less means the building needs no construction time and
                    // plays the fall sound; a positive timeLeft means construction starts and
                    // plays the build sound.
                    if (buildView.timeLeft <= 0)
                    {
                        //显示落下音效
                        App.SoundMgr.Play(AudioResources.build_fall, false);
                    }
                    else
                    {
                        //显示建造音效
                        App.SoundMgr.Play(AudioResources.build_up, false);
                    }
                }
            }
            // If another building of the same type can be afforded and placed, a new ghost of that
            // type starts right away in create mode. Otherwise the newbie guide may advance, the
            // camera focuses on the new building and the state returns to normal mode.
            if (CanContinueBuild(createdView.type))
            {
                (App.Game.GameStateMgr.ActiveState as BuildingState).ToCreateBuildingOperation(createdView.type);
            }
            else
            {
                // Advances the guide only when its arrow points at the create-confirm button,
                // meaning the guide was waiting for this placement.
                if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null
                    && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Camera/Anchor/Panel/MenuPos/ButtonCreateOk")
                {
                 
                    //建筑创建成功了
                    App.Game.NewbieGuideMgr.NextStep();
                    
                }
                // The building's config decides, through buildCamera, whether the camera focuses
                // on it.
                PBBuildingConf conf= App.Game.ConfigureMgr.GetBuildingConf(createdView.type);
                NormalCamAI ai = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
                // From bird's-eye view the view is switched first and the building position is
                // only cached as the surround centre. From the regular view the surround effect
                // plays at once. Both happen only when buildCamera is OPEN.
                if (ai.rotateFlag == (int)CameraView.BIRD_EYE_VIEW)
                {
                    ai.ChangeView();
                    if (conf.buildCamera == (int)BuildingFocusCamera.OPEN)
                    {
                        ai.SetCacheSurroundingCenterPosition(buildObj.Go.transform.position);
                    }
                }
                else
                {
                    if (conf.buildCamera == (int)BuildingFocusCamera.OPEN)
                    {
                        ai.PlaySurroundingEffect(buildObj.Go.transform.position, null);
                    }
                }
                (App.Game.GameStateMgr.ActiveState as BuildingState).ToNormalOperation();
            }
            //重新获取最大人口数
            user.SetMaxPopulation(App.Game.LogicSceneMgr.GetMaxPopulation());

            // Forbidden-building data is reset after every create, just as BuildingUpdate resets
            // it after every update.
            App.Game.LogicSceneMgr.ResetForbiddenBuilding();
        }
        #endregion

        #region 用户建筑信息删除
        /// <summary>
        /// Handler for UserBuildingDelete. For each deleted view it finds the object by server key,
        /// destroys it at once, drops its recruitment unit and removes the data entry. A key with
        /// no matching object is skipped, and its data entry is left as it is.
        /// </summary>
        private void BuildingDelete(GameEvent.Event even)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            DataSysBuildings building = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Building) as DataSysBuildings;

            foreach (view.PBViewBuilding buildView in user.Deletes.buildings)
            {
                LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(buildView.key);
                if (obj == null)
                    continue;
                App.Game.LogicSceneMgr.DestroyLogicObjImm(obj.Guid);
                DataSysSoldierRecruitment soldierRec = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Recruitment) as DataSysSoldierRecruitment;
                soldierRec.DeleteUnit(obj.ServerId);

                building.DelBuilding(buildView);
                // The types that affect population are POPULATION and the inclusive range HOME_MIN
                // to HOME_MAX; only these trigger a recount.
                if (buildView.type == (int)buildingType.POPULATION
                    || (buildView.type >= (int)buildingType.HOME_MIN
                        && buildView.type <= (int)buildingType.HOME_MAX))
                {
                    // 大使馆或者房子会引起最大人口发生变化
                    user.SetMaxPopulation(App.Game.LogicSceneMgr.GetMaxPopulation());
                }
            }
        }
        #endregion

        #region 验证建造继续建造的条件
        /// <summary>
        /// Decides whether another building of Type can be placed right after one is created. It
        /// checks the cost from the level-0 upgrade config, the count cap at the user's level, the
        /// required user level and the free space. For example, a cost of 100 gold with 80 gold
        /// gives false, and a cap of 3 with 3 already placed gives false whatever the cost.
        /// </summary>
        private bool CanContinueBuild(int Type)
        {
            bool canBuild = true;
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;

            PBBuildingUpgradeConf buildingConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(Type, 0);
            DataSysItem item = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Item) as DataSysItem;
            
                // The reward on the level-0 config serves as the build cost. With no reward the
                // cost check is skipped and canBuild stays true.
                PBConfReward reward = App.Game.ConfigureMgr.GetReward(buildingConf);
                if (reward != null)
                {
                    // CONTRIBUTION cost is compared with mojo and GOLD cost with gold; any other
                    // reward type is compared with the item count of that type.
                    if (reward.type == (int)ResourceType.CONTRIBUTION)
                    {
                        canBuild = user.ViewUser.mojo >= reward.count;
                    }
                    else
                        if (reward.type == (int)ResourceType.GOLD)
                        {
                        canBuild = user.ViewUser.gold >= reward.count;
                        }
                        else
                        {
                        canBuild = item.GetItemCount(reward.type)>=reward.count;
                    }  
                }
                // The count cap depends on the user's current level, so raising the level can
                // raise the allowed number of buildings of this type.
                PBBuildingCountConf countConf = App.Game.ConfigureMgr.GetBuildingCountConf(Type, user.ViewUser.level);
                if (App.Game.LogicSceneMgr.GetBuildingCount(Type) >= countConf.count)
                {
                    canBuild = false;
                }
                // Each later check can only set canBuild to false, never back to true, so a failed
                // cost check stays failed.
                if (user.ViewUser.level < buildingConf.userLevel)
                    canBuild = false;
                // Even when every other check passes, no free place for the type gives false.
                if (!App.Game.LogicSceneMgr.CanPlaceNewBuilding(Type))
                    canBuild = false;


            return canBuild;
        }
        #endregion
        #region 用户建筑信息修改
        /// <summary>
        /// Handler for UserBuildingUpdate. It stores each view in the building data and dispatches
        /// on the new status: IDLE goes to the harvest handling, PRODUCE to production, UPGRADE to
        /// upgrade, and CONSTRUCT does nothing more.
        /// </summary>
        private void BuildingUpdate(GameEvent.Event even)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            DataSysBuildings building = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Building) as DataSysBuildings;
           
            foreach (view.PBViewBuilding buildView in user.Updates.buildings)
            {
                building.UpdateBuilding(buildView);
                // IDLE means an earlier activity has ended. HarvestResponse works out which one
                // from the status still stored on the object's component.
                if (buildView.status == (int)view.PBBuildingStatus.IDLE)
                {
                    HarvestResponse(buildView);
                }
                else if(buildView.status== (int)view.PBBuildingStatus.CONSTRUCT)
                {
                }
                else if (buildView.status == (int)view.PBBuildingStatus.PRODUCE)
                {
                    ProduceResponse(buildView);
                }
                else if (buildView.status == (int)view.PBBuildingStatus.UPGRADE)
                {
                    UpgradeResponse(buildView);
                }
            }

            // Forbidden-building data is reset once, after all updates in the batch.
            App.Game.LogicSceneMgr.ResetForbiddenBuilding();
        }
        #endregion
        #region 用户生产信息修改
        /// <summary>
        /// Ignores a null view, a key with no object and an object without a data component.
        /// Otherwise it stores the view, switches the object to the produce state and, for recruit
        /// buildings, marks their unit as recruiting.
        /// </summary>
        private void ProduceResponse(view.PBViewBuilding Building)
        {
            if (Building == null)
                return;
            LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(Building.key);
            if (obj == null)
                return;

            SampleBuildingDataComp comp = obj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            if (comp == null)
                return;
            comp.BuildingData = Building;
            obj.LogicObjStateMgr.ChangeToState((int)LogicObjStateID.BST_BUILDINGPRODUCE);

            if (Building.type == (int)buildingType.RECRUIT_RIDE || Building.type == (int)buildingType.RECRUIT)
            {
                DataSysSoldierRecruitment soldierRec = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Recruitment) as DataSysSoldierRecruitment;

                // Uses the unit added when the building was created or loaded.
                SoldierRecruitmentUnit unit = soldierRec.GetUnit(Building.key);
                unit.BeginRecruit = true;
            }
        }
        #endregion
        #region 用户升级信息修改
        /// <summary>
        /// Expects the key to map to an existing object with a data component. It stores the new
        /// view and plays the build-finished state when an upgrade starts.
        /// </summary>
        private void UpgradeResponse(view.PBViewBuilding Building)
        {
            LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(Building.key);
            SampleBuildingDataComp comp = obj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            comp.BuildingData = Building;
            obj.LogicObjStateMgr.ChangeToState((int)SampleObjStateType.BUILD_FINISHED);
        }
        #endregion
        #region 用户收获的回应
        /// <summary>
        /// The switch uses the status stored on the component before this update, so the earlier
        /// activity decides which completion is handled. The new view is stored in every branch,
        /// and the object ends in BUILD_IDLE.
        /// </summary>
        private void HarvestResponse(view.PBViewBuilding Building)
        {
            if (Building == null)
                return;
            LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(Building.key);
            if (obj == null)
                return;
            SampleBuildingDataComp comp = obj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            if (comp == null || comp.BuildingData==null)
                return;
            switch (comp.BuildingData.status)
            {
                case (int)PBBuildingStatus.UPGRADE:
                    comp.BuildingData = Building;
                    // Upgrade completion rebuilds the building as a new object. obj is replaced,
                    // so the final idle change applies to the new object, not the destroyed one.
                    obj = HarvestUpgradeResponse(Building);
                    break;
                case (int)PBBuildingStatus.CONSTRUCT:
                    comp.BuildingData = Building;
                    HarvestConstructResponse(Building);
                    break;
                case (int)PBBuildingStatus.PRODUCE:
                    comp.BuildingData = Building;
                    HarvestProduceResponse(Building);
                    break;
                default:
                    comp.BuildingData = Building;
                    // For the SPEENDERSCOFFER type, and only when the old state was
                    // produce-complete, shows an effect above the building and a floating number
                    // with user.HarvestGold, and plays the coin sound.
                    if (comp.BuildingData.type == (int)buildingType.SPEENDERSCOFFER && obj.LogicObjStateMgr.currentState is SampleBuildingProduceCompleteState)
                    {
                        GameObject effectObj = UnityEngine.Object.Instantiate(App.ResourceMgr.LoadRes("fxs010")) as GameObject;
                        Vector3 pos = obj.Go.transform.position;
                        // Raises the effect 3 units above the building's origin.
                        pos.y += 3;
                        effectObj.transform.position = pos;
                        // Deleter is attached to the spawned effect; nothing else here keeps a
                        // reference to it.
                        effectObj.AddComponent<Deleter>();

                        //对应的资源-
                        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
                        GameObject harvestGoldNumObj = UnityEngine.Object.Instantiate(App.ResourceMgr.LoadRes("HarvestGoldNum")) as GameObject;
                        harvestGoldNumObj.transform.parent = obj.Go.transform;
                        BoxCollider collider = obj.Go.GetComponent<BoxCollider>();
                        
                        // The number is a child of the building, so its scale is divided by the
                        // building's y scale to keep a world size of 0.03. With a y scale of 2,
                        // the local scale is 0.015. It sits at collider height times that scale,
                        // plus 2, above the building's origin.
                        float globalScale = obj.Go.transform.localScale.y;
                        harvestGoldNumObj.transform.position = obj.Go.transform.position+new Vector3(0,collider.size.y*globalScale+2f,0);
                        harvestGoldNumObj.transform.localScale = new Vector3(0.03f/globalScale,0.03f/globalScale,1);
                        // Points the number the same way as the camera so it is read face-on.
                        harvestGoldNumObj.transform.forward = App.Game.LogicSceneMgr.Camera.UnityCamera.transform.forward;
                        
                        HarvestGoldNum harvestGoldNumCom = harvestGoldNumObj.GetComponent<HarvestGoldNum>();
                        harvestGoldNumCom.GoldNum.text = user.HarvestGold.ToString();
                        App.SoundMgr.Play(AudioResources.coins_collect,false);
                    }
                    break;
            }
            obj.LogicObjStateMgr.ChangeToState((int)SampleObjStateType.BUILD_IDLE);
        }

        /// <summary>
        /// After production completes on a recruit building, clears its queue and replaces the unit
        /// with a new empty one under the same key. Other types need nothing here.
        /// </summary>
        private void HarvestProduceResponse(view.PBViewBuilding Building)
        {

            if (Building.type == (int)buildingType.RECRUIT_RIDE || Building.type == (int)buildingType.RECRUIT)
            {
                DataSysSoldierRecruitment soldierRec = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Recruitment) as DataSysSoldierRecruitment;

                SoldierRecruitmentUnit unit = soldierRec.GetUnit(Building.key);
                unit.BeginRecruit = false;
                unit.SoldierProduceInfos.Clear();
                soldierRec.DeleteUnit(Building.key);
                soldierRec.AddUnitSoldierInfo(Building.key);
            }
        }

        /// <summary>
        /// Finishing construction of an embassy or house changes the maximum population, so only
        /// those types recount it.
        /// </summary>
        private void HarvestConstructResponse(view.PBViewBuilding Building)
        {
            if (Building.type == (int)buildingType.POPULATION
                || (Building.type >= (int)buildingType.HOME_MIN
                    && Building.type <= (int)buildingType.HOME_MAX))
            {
                // 大使馆或者房子会引起最大人口发生变化
                DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
                user.SetMaxPopulation(App.Game.LogicSceneMgr.GetMaxPopulation());
            }
        }

        /// <summary>
        /// Upgrade completion replaces the building. It clears the selection, destroys the old
        /// object and its recruitment unit, then creates a new object from the updated view, which
        /// may add a new recruitment unit. Finally it refreshes the create info and the max
        /// population.
        /// </summary>
        private LogicObj HarvestUpgradeResponse(view.PBViewBuilding building)
        {
            // The selection is cleared before the selected object can be destroyed below.
            Operation.BuildingOperationMgr.Unselect();

            LogicObj obj = App.Game.LogicSceneMgr.GetObjByServerId(building.key);
            App.Game.LogicSceneMgr.DestroyLogicObjImm(obj.Guid);
            DataSysSoldierRecruitment soldierRec = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Recruitment) as DataSysSoldierRecruitment;
            soldierRec.DeleteUnit(obj.ServerId);
            
            // The new object gets a new Guid from CreateBuilding; the server key in the view ties
            // it back to the same building.
            obj = CreateBuilding(building, global);
            DataSysBuildingCreate create = App.Game.DataSysMgr.GetDataSys((int)DataSysType.BuildingCreate) as DataSysBuildingCreate;
            create.InitBuildingCreateInfo();
            // 升级完成，重新获取最大人口数
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            user.SetMaxPopulation(App.Game.LogicSceneMgr.GetMaxPopulation());

            return obj;
        }
        #endregion

        #region State Control
        /// <summary>
        /// Returns the component T on the object at the path and adds it if it is missing. Returns
        /// null when no object exists at that path.
        /// </summary>
        private T EnsureComponent<T>(string gameObjectPath) where T : MonoBehaviour
        {
            T componentObj = null;
            var gameObject = GameObject.Find(gameObjectPath);
            if (gameObject != null)
            {
                componentObj = gameObject.GetComponent<T>();
                if (componentObj == null)
                {
                    componentObj = (T)gameObject.AddComponent<T>();
                }
            }

            return componentObj;
        }

        /// <summary>
        /// Runs in a fixed order: handlers are registered first and scene references cached. The
        /// camera is set up before the GUI, and terrain and pathfinding are built from cityLevel
        /// before buildings are created under global. The CG or music choice, the war map request
        /// and the summon callback come last.
        /// </summary>
        public override void Enter(GameStateParam param)
        {
            App.Game.EventMgr.RegisterHandler(GameEventConst.UserBuildingCreate, BuildingCreate);
            App.Game.EventMgr.RegisterHandler(GameEventConst.UserBuildingDelete, BuildingDelete);
            App.Game.EventMgr.RegisterHandler(GameEventConst.UserBuildingUpdate, BuildingUpdate);

            App.Game.EventMgr.RegisterHandler(GameEventConst.UserSoulCreate, UserSoulUpdate);
            App.Game.EventMgr.RegisterHandler(GameEventConst.UserSoulUpdate, UserSoulUpdate);
            App.Game.EventMgr.RegisterHandler(GameEventConst.UserSoulDelete, UserSoulUpdate);

            // Each lookup runs only while its cached transform is null, so repeat enters skip the
            // GameObject.Find calls.
            if (root == null)
            {
                root = GameObject.Find("ROOT/root").transform;
                global = root.FindChild("APath/GlobalPanel");
            }
            
            if (other == null)
            {
                other = GameObject.Find("ROOT/other").transform;
                battleAnchor = other.FindChild("battle_anchor");
                battleIsland = other.FindChild("battle_island");
                ocean = other.FindChild("ocean");
            }

            if (crusadeField == null) {
                // The field components are created on demand if the scene objects lack them; Exit
                // clears both references, so each Enter looks them up again.
                crusadeField = EnsureComponent<LittleEmpire2.GameLogic.City.CrusadeField>("/ROOT/root/CrusadeField");
            }

            if (allianceAdventureField == null) {
                allianceAdventureField = EnsureComponent<AllianceAdventureField>("/ROOT/root/AllianceAdventureField");
            }

            if (env == null)
            {
                env = GameObject.Find("ROOT/env").transform;
            }
            // On the first enter the camera pose and render settings are captured. On later enters
            // the pose is restored and the settings pasted again, which undoes any camera movement
            // from the previous visit.
            if (mainCamGo == null)
            {
                mainCamGo = GameObject.Find("ROOT/Main Camera");
                originCameraPosition = mainCamGo.transform.position;
                originCameraRotation = mainCamGo.transform.rotation;

                renderSettingData = new RenderSettingData();
                renderSettingData.Copy();
                renderSettingData.Paste("zhucheng/Lightmap-");
            } 
            else
            {
                mainCamGo.transform.position = originCameraPosition;
                mainCamGo.transform.rotation = originCameraRotation;

                renderSettingData.Paste("zhucheng/Lightmap-");
            }

            ShowEverything(true);

            InputManager.InputMgr.ForceUIPenerate = false;
            // Every enter starts in a new normal building operation, whatever operation was active
            // before.
            Operation.OperationMgr opt = new Operation.BuildingOperationMgr();
            App.Game.LogicSceneMgr.OperationMgr = opt;

            // The newly-opened adventure level marker is reset on every entry to the city.
            var da = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Adventure) as DataSysAdventure;
            da.ResetNewlyOpenLevel();

            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            // The city level drives both terrain and pathfinding; for a level N, InitTerrain
            // removes the objects named m1 to mN.
            int mstCityLevel = user.ViewUser.cityLevel;
            InitCam();
            InitGUI();
            InitTerrain(mstCityLevel);
            InitPathfinding(mstCityLevel);
            InitBuildings();
            mode = BuildingMode.normal;
            // The expand-terrain popup is checked after the GUI is set up, so it opens over the
            // main UI.
            ShowTerrainExpand();

            // With the intro CG, the main camera is turned off and the beach loop plays; Update
            // switches to city music once cgTime, 9 seconds, has run out, and OnCgOver brings the
            // camera back. Without the CG, the guide step is tried and city music plays at once.
            if (App.Game.NeedCg)
            {
                //阻塞
                cityCG = UnityEngine.Object.Instantiate(Resources.Load("CityCG")) as GameObject;
                GameObject cgCam = GameObject.Find("CGCamera");
                if (cgCam != null)
                {
                    // The CG camera's path controller is given the main camera object.
                    cgCam.GetComponent<PathController>().mainCamera = mainCamGo;
                }

                mainCamGo.SetActive(false);
                App.SoundMgr.Play(AudioResources.beach, true);
                needDelayBkMusic = true;
                cgTime = 9;
            }
            else
            {
                App.Game.NewbieGuideMgr.TryStartStep();
                App.SoundMgr.PlayBkMusic(MusicResources.city);
                needDelayBkMusic = false;
            }

            BuildingStateParam p = param as BuildingStateParam;

            // The war map is requested when the static flag is set or when the state is entered on
            // return from an alliance battle.
            if (needGoToWarMap || (p != null && p.FromBattle == Battle3DState.EBattleType.eAllianceBattle)) {

                HttpAllianceSender.SendPBAllianceWarMapMessage(0, null);
            }

            DataSysWarrior war = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Warrior) as DataSysWarrior;
            // Carried heroes are reloaded from local storage on every enter.
            war.LoadCarriedHerosFormDisk();

            // When a summon callback is supplied, it runs once the tavern building's object has
            // loaded its game object, since the buildings were only just created.
            if (p != null && p.GotoSummonCallback != null) {
                DataSysBuildings buil = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Building) as DataSysBuildings;
                PBViewBuilding bv = buil.GetBuildingDataByGlobalType((int)buildingType.TAVERN);
                LogicObj logicObj = App.Game.LogicSceneMgr.GetObjByServerId(bv.key);
                logicObj.AddOnLoaded(delegate (GameObject go) {
                    p.GotoSummonCallback();
                });
            }
        }

        /// <summary>
        /// True when any soul fragment has a config, its count reaches recruitCost, and the user
        /// has no hero with the recruit hero id. For example, 30 fragments against a cost of 30
        /// with the hero not owned gives true; owning the hero gives false.
        /// </summary>
        public bool NeedShowRedMarkSoul()
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;

            foreach (var soul in user.ViewUser.soulFragments)
            {
                PBSoulFragmentConf conf = App.Game.ConfigureMgr.GetSoulConf(soul.gid);
                if (conf != null && soul.count >= conf.recruitCost 
                    && user.ViewUser.heroes.FindIndex(hero => hero.gid == conf.recruitHeroId) == -1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True as soon as any equip fragment count reaches its synthesis count. For example, 10
        /// fragments against a synthesis count of 10 gives true.
        /// </summary>
        public bool NeedShowRedMarkEquipFragment()
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;

            foreach (var equip in user.ViewUser.equipFragments)
            {
                PBEquipFragmentConf eqConf = App.Game.ConfigureMgr.GetEquipFragmentConf(equip.gid);
                if (equip.count >= eqConf.synthesisCount)
                {
                    return true;
                }
            }

            return false;
        }

        #region SoulGem

        /// <summary>
        /// Registered for the soul create, update and delete events in Enter and removed in Exit.
        /// </summary>
        private void UserSoulUpdate(GameEvent.Event even)
        {
        }
        #endregion
        #region Operation
        public void OnFirstInitiated()
        {
        }

        /// <summary>
        /// Goes through every loaded GameObject and disables each mesh collider it finds.
        /// </summary>
        private void DisabelMeshCollider()
        {
            foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>())
            {
                MeshCollider meshCollider = go.GetComponent<MeshCollider>();
                if (meshCollider != null)
                {
                    meshCollider.enabled = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Opens the name creation frame; OnCgOver calls it when the intro ends.
        /// </summary>
        private void InitNameFrame()
        {
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.CreateNameFrame);
        }
        #region SelectHero
        /// <summary>
        /// The request is the same whatever Confirm is.
        /// </summary>
        private void ChooseHero(bool Confirm)
        {
            Http_Login_Sender.SendChooseHeroRequest();
        }
        #endregion
        /// <summary>
        /// 土地扩张
        /// </summary>
        private void ShowTerrainExpand()
        {
            // Shows the expand-terrain win popup once after an expansion. It looks up the enlarge
            // config for the level after OriCityLevel with progress 5, shows its success hint and
            // brings OriCityLevel up to the current city level. The flag is cleared even when no
            // hint is configured.
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            bool show = user.NeedShowExpandTerrainRet;
            if (show)
            {
                {
                    var enlgConf = App.Game.ConfigureMgr.GetEnlargeInstanceConf(user.OriCityLevel + 1, 5);
                    if (enlgConf != null
                        && !string.IsNullOrEmpty(enlgConf.sucessHintID))
                    {
                        UI.ExpandTerrainWinFrame.Instance.Text = MultilanguageMgr.GetMutiText(enlgConf.sucessHintID);
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ExpandTerrainWinFrame);
                        user.OriCityLevel = user.ViewUser.cityLevel;
                    }
                }

                user.NeedShowExpandTerrainRet = false;
            }
        }

        /// <summary>
        /// Spawns the map master for the next city level's enlarge instance at the current enlarge
        /// progress, if a config exists.
        /// </summary>
        public void InitMonster()
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            PBEnlargeInstanceConf conf = App.Game.ConfigureMgr.GetEnlargeInstanceConf(user.ViewUser.cityLevel + 1, user.ViewUser.enlargeProgress);
            if (conf != null)
            {
                LogicObjFactory.CreateMonster(SysUtil.GenId(), conf.mapMasterId, root);
            }
        }

        /// <summary>
        /// For city level 3, destroys the objects named m1, m2 and m3 if they exist; a level of 0
        /// or below destroys nothing.
        /// </summary>
        public void InitTerrain(int cityLevel)
        {
            for (int i = 1; i < cityLevel + 1; i++)
            {
                GameObject go = GameObject.Find("m" + i);
                if (go != null)
                {
                    GameObject.Destroy(go);
                }
            }
        }

        /// <summary>
        /// Creates two worker avatars under root, each scaled to 2 on all axes.
        /// </summary>
        public void CreateAvatars(){
            LogicObj avatar = LogicObjFactory.CreateSampleAvatar(SysUtil.GenId(),"NewWorker1", root);
            avatar.Go.transform.localScale = new Vector3(2f, 2f, 2f);
            avatar = LogicObjFactory.CreateSampleAvatar(SysUtil.GenId(), "NewWorker2", root);
            avatar.Go.transform.localScale = new Vector3(2f, 2f, 2f);
        }

        public bool IsInClanMap { get { return clanIsland != null; } }

        /// <summary>
        /// The island is instantiated only once. A second call while already on the clan map leaves
        /// the earlier mapInfo in place.
        /// </summary>
        public void ToClanMap(ClanMapInfo mapInfo) {
            if (clanIsland == null) {
                clanIsland = UnityEngine.Object.Instantiate(Resources.Load("island_clan")) as GameObject;
                clanIsland.transform.parent = other;
                var clanMap = clanIsland.GetComponent<ClanMap>();
                clanMap.Refresh(mapInfo);
            }
        }

        /// <summary>
        /// Destroys the island and clears the reference, so IsInClanMap turns false.
        /// </summary>
        public void LeaveClanMap() {
            if (clanIsland != null) {
                UnityEngine.Object.Destroy(clanIsland);
                clanIsland = null;
            }
        }

        /// <summary>
        /// Sets up frames for the city. While the CG is pending, the main UI is not opened.
        /// Otherwise it opens in normal state but is hidden again when the active guide has a
        /// story. A newbie guide or a pending terrain expansion clears the frame restore stack;
        /// without an expansion, stored frames are popped back, and the kingdom frame opens first
        /// when the next pending frame is the occupation resource frame.
        /// </summary>
        private void InitGUI()
        {
          
            if (!App.Game.NeedCg)
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.MainUIFrame);
            
                MainUIFrame.Instance.NormalState();
                if (App.Game.NewbieGuideMgr.HasNewGuide && App.Game.NewbieGuideMgr.ActiveNewbieGuide != null&&App.Game.NewbieGuideMgr.ActiveNewbieGuide.StoryGid!=0)
                {
                    App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MainUIFrame,false);
                }
            }

            if (App.Game.NewbieGuideMgr.HasNewGuide)
            {
                App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
            }

            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            bool show = user.NeedShowExpandTerrainRet;
            if (show)
            {
                App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
            }
            else
            {
                if (App.Game.GUIFrameMgr.additionNeedPopFrames.Count > 0 && App.Game.GUIFrameMgr.additionNeedPopFrames[0] == (int)FrameType.OCUPATION_RESOURCE_FRAME)
                {
                    App.Game.GUIFrameMgr.Active((int)FrameType.KINGDOM_FRAME);
                }
                App.Game.GUIFrameMgr.PopStoreFrame();
            }
        }

        /// <summary>
        /// Creates one building object for each entry in BuildList under global, then recounts max
        /// population, since the buildings decide it.
        /// </summary>
        private void InitBuildings()
        {
            DataSysBuildings building = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Building) as DataSysBuildings;

            foreach (view.PBViewBuilding buildView in building.BuildList)
            {
                CreateBuilding(buildView, global);
            }

            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;

            // 由于Building数据发生变化，因此需要每次都要更新最大人口数
            user.SetMaxPopulation(App.Game.LogicSceneMgr.GetMaxPopulation());

            // Runs only on the first entry: it sets up the building-create info and, for players
            // above level 25 with no current newbie list, schedules the activity frame one second
            // later.
            if (firstEnter)
            {
                DataSysBuildingCreate create = App.Game.DataSysMgr.GetDataSys((int)DataSysType.BuildingCreate) as DataSysBuildingCreate;
                create.InitBuildingCreateInfo();
                firstEnter = false;
                if (App.Game.NewbieGuideMgr.CurNbListGid == 0&&user.ViewUser.level > 25)
                {
                    BeginShowActivityFrame = true;
                    ActivityFrameDelay = 1.0f;
                }
            }
        }
        /// <summary>
        /// Static factory used both at load and after an upgrade completes. The view's centerX and
        /// centerY become the world x and z, with y set to 0.
        /// </summary>
        private static LogicObj CreateBuilding(view.PBViewBuilding buildView,Transform global)
        {
            Vector3 pos = new Vector3(buildView.centerX, 0, buildView.centerY);
            //屏蔽不在范围内的建筑
            bool ontroller = Math.Abs(pos.x) >= 23f || Math.Abs(pos.z) >= 23f;
            LogicObj obj = LogicObjFactory.CreateSampleBuilding(SysUtil.GenId(), pos, buildView.type, global,buildView.level,buildView,ontroller);
            if (buildView.type == (int)buildingType.RECRUIT || buildView.type == (int)buildingType.RECRUIT_RIDE)
            {
                DataSysSoldierRecruitment soldierRec = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Recruitment) as DataSysSoldierRecruitment;
                soldierRec.AddUnitSoldierInfo(buildView.key);
                // For a recruit building in production, rebuilds the local production queue from
                // the server's production list.
                if (buildView.status == (int)view.PBBuildingStatus.PRODUCE)
                {
                    float needTime = 0;
                    SoldierRecruitmentUnit unit = soldierRec.GetUnit(buildView.key);
                    // The unit is first cleared and marked not recruiting, so the queue is built
                    // from scratch.
                    unit.BeginRecruit = false;
                    //cancel all
                    unit.SoldierProduceInfos.Clear();
                    foreach (view.PBViewBuilding.PBViewBuildingProduction production in buildView.productions)
                    {
                        DataSysWarrior warrior = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Warrior) as DataSysWarrior;

                        // The production level comes from the warrior data and selects the
                        // production config together with the building type.
                        int level = warrior.GetSoldierProductLevel(production.production);
                        SoldierProduceInfo prodInfo = new SoldierProduceInfo();
                        PBBuildingProductionConf produceConf = App.Game.ConfigureMgr.GetBuildingProductionConf(buildView.type, level, production.production);
                        //production.productCount=-1 没有开始生产，是新建出的
                        prodInfo.ProduceNum = production.productionCount > 0 ? production.productionCount : 0;
                        // LeftTime covers the whole item, so 5 soldiers at a useTime of 10 give
                        // 50, and needTime adds these up across the queue.
                        prodInfo.LeftTime = produceConf.useTime * (prodInfo.ProduceNum);
                        prodInfo.PerLeftTime = produceConf.useTime;
                        prodInfo.PerNeedTime = produceConf.useTime;
                        needTime += prodInfo.LeftTime;
                        prodInfo.Type = production.production;
                        prodInfo.OwnerId = buildView.key;
                        prodInfo.Level = level;
                        unit.SoldierProduceInfos.Add(prodInfo);
                    }

                    //update the first producing 
                    if (unit.SoldierProduceInfos.Count > 0)
                    {
                        // The server's timeLeft covers the whole queue, so the time already spent
                        // is needTime minus timeLeft, and all of it belongs to the first item. For
                        // example, items of 50 and 30 give a needTime of 80; with timeLeft 75 the
                        // time spent is 5, and the first item's per-unit time of 10 becomes 5.
                        unit.SoldierProduceInfos[0].PerLeftTime = unit.SoldierProduceInfos[0].PerNeedTime - (needTime - buildView.timeLeft);
                        unit.BeginRecruit = true;
                    }
                    
                }
            }

            // Soldier and ride upgrade buildings get their upgrade info set up under their key.
            if (buildView.type == (int)buildingType.SOLDIER_UPGRADE || buildView.type == (int)buildingType.RIDE_UPGRADE)
            {
                DataSysSoldierUpgrade upSol = App.Game.DataSysMgr.GetDataSys((int)DataSysType.SoldierUpgrade) as DataSysSoldierUpgrade;
                upSol.InitSoldierUpgradeInfo(buildView.key);
            }

            return obj;
        }

        private GameObject FindCgCameraGo()
        {
            return GameObject.Find("CGCamera");

        }
        /// <summary>
        /// Creates a copy of the scene camera that draws after it at depth 100, clears only depth
        /// and renders only the HighLight layer, so highlighted objects appear on top. It starts
        /// disabled and is parented to the scene camera so it moves with it.
        /// </summary>
        private void InitHighLightCam(){
            GameObject highlightCameraGo = new GameObject("HighLightCamera");
            UnityEngine.Camera highlightCamera = highlightCameraGo.AddComponent<UnityEngine.Camera>();
            highlightCamera.CopyFrom(App.Game.LogicSceneMgr.Camera.UnityCamera);
            highlightCamera.depth = 100;
            highlightCamera.clearFlags = CameraClearFlags.Depth;
            highlightCamera.cullingMask = 1<<LayerMask.NameToLayer("HighLight");
            highlightCamera.enabled = false;
            highlightCamera.transform.parent = App.Game.LogicSceneMgr.Camera.UnityCamera.gameObject.transform;
            App.Game.LogicSceneMgr.HighLightCamera = highlightCamera;

        }
        /// <summary>
        /// The UICamera on the main camera takes events only from the BuildingMenu layer; if that
        /// layer were 9, the mask would be 1 &lt;&lt; 9 = 512.
        /// </summary>
        private void InitCam()
        {
            var UICam = mainCamGo.AddComponent<UICamera>();
            int buildingMenuLayer = LayerMask.NameToLayer("BuildingMenu");
            UICam.eventReceiverMask = 1 << buildingMenuLayer;
            
            App.Game.LogicSceneMgr.Camera.UnityCamera = mainCamGo.GetComponent<UnityEngine.Camera>();

            ResetNormalCamera();
        }

        /// <summary>
        /// Turns on the normal camera AI from the main camera's current local pose and clip planes,
        /// in the regular view, with movement constraints reset. Leaving the crusade or alliance
        /// adventure field also calls it.
        /// </summary>
        private void ResetNormalCamera() {
            NormalCamAIParam naiParam = new NormalCamAIParam();
            naiParam.positon = mainCamGo.transform.localPosition;
            naiParam.rotation = mainCamGo.transform.localRotation;
            naiParam.near = App.Game.LogicSceneMgr.Camera.UnityCamera.nearClipPlane;
            naiParam.far = App.Game.LogicSceneMgr.Camera.UnityCamera.farClipPlane;
            naiParam.AutoMoveSpeed = 30f;
            naiParam.moveSpeed = 2.5f;
            naiParam.movingIn = false;

            App.Game.LogicSceneMgr.Camera.ActiveCameraAI(CamAID.CAM_NORMAL, naiParam);
            NormalCamAI nAI = App.Game.LogicSceneMgr.Camera.CameraAI as NormalCamAI;
            nAI.rotateFlag = (int)CameraView.REGULAR_VIEW;
            nAI.ResetConstrain();
        }
        /// <summary>
        /// Needs root to have an APath child with a PathfindingManager; the manager is enabled and
        /// set up with the city level.
        /// </summary>
        private void InitPathfinding(int cityLevel)
        {
            Transform pathfindingTrans = root.FindChild("APath");

            pathfindingManager = pathfindingTrans.GetComponent<PathfindingManager>();
            pathfindingManager.enabled = true;
            pathfindingManager.Initiate(cityLevel);
        }

        /// <summary>
        /// Ends the intro CG: hides the CG camera, brings back the main camera, clears NeedCg so
        /// later enters skip the CG, destroys the CG object, opens the name frame and stops the
        /// beach loop.
        /// </summary>
        public void OnCgOver()
        {
            GameObject cgCameraGo = FindCgCameraGo();
            if (cgCameraGo != null)
            {
                cgCameraGo.SetActive(false);
            }
            mainCamGo.SetActive(true);

            App.Game.NeedCg = false;

            if (cityCG!=null)
            {
                UnityEngine.Object.Destroy(cityCG);
                cityCG = null;
            }
            InitNameFrame();

            App.SoundMgr.StopLoop(AudioResources.beach);
        }

        /// <summary>
        /// cgTime counts down by App.Clock.DeltaTimeSec; city music starts on the first frame after
        /// it reaches zero or below, so 9 seconds at 0.02 per frame takes about 450 frames. The
        /// activity frame delay counts down by Time.deltaTime instead.
        /// </summary>
        public override void Update()
        {
            //处理CG时候切换音乐
            if (needDelayBkMusic)
            {
                if (cgTime > 0)
                {
                    cgTime -= App.Clock.DeltaTimeSec;
                }
                else {
                    App.SoundMgr.PlayBkMusic(MusicResources.city);
                    needDelayBkMusic = false;
                }
            }

            if (BeginShowActivityFrame)
            {
                ActivityFrameDelay -= Time.deltaTime;
                if (ActivityFrameDelay < 0)
                {
                    App.Game.GUIFrameMgr.Active((int)FrameType.ACTIVITY_SECOND);
                    BeginShowActivityFrame = false;
                }
            }
        }

        /// <summary>
        /// Undoes Enter. It removes the same handlers, strips the components added to the camera,
        /// drops the field references, destroys the CG and any transition, sends the building
        /// transform change and closes every active frame.
        /// </summary>
        public override void Exit()
        {
            App.Game.EventMgr.UnRegisterHandler(GameEventConst.UserBuildingCreate, BuildingCreate);
            App.Game.EventMgr.UnRegisterHandler(GameEventConst.UserBuildingDelete, BuildingDelete);
            App.Game.EventMgr.UnRegisterHandler(GameEventConst.UserBuildingUpdate, BuildingUpdate);

            App.Game.EventMgr.UnRegisterHandler(GameEventConst.UserSoulCreate, UserSoulUpdate);
            App.Game.EventMgr.UnRegisterHandler(GameEventConst.UserSoulUpdate, UserSoulUpdate);
            App.Game.EventMgr.UnRegisterHandler(GameEventConst.UserSoulDelete, UserSoulUpdate);


            // Removing UICamera lets the next Enter add it again in InitCam.
            Radical.RemoveComponent(mainCamGo,typeof(UICamera));
            Radical.RemoveComponent(mainCamGo,typeof(SoldierGoHome));
            Radical.RemoveComponent(mainCamGo,typeof(HeroWandering));
            crusadeField = null;
            allianceAdventureField = null;
            if (cityCG!=null)
            {
                GameObject.Destroy(cityCG);
                cityCG = null;
            }
            if (transition != null) {
                UnityEngine.Object.Destroy(transition);
                transition = null;
            }

            // Sends the building transform change request to the server as the city is left.
            Http_Building_Sender.SendBuildingTransformChangeRequest();

            App.Game.GUIFrameMgr.CloseAllActiveFrm();
        }
        #endregion

        #region Frist Page Control
        /// <summary>
        /// City-to-battle transition component on env; it is non-null only between FlyToBattle and
        /// Exit.
        /// </summary>
        private CityToBattleTransition transition = null;
        #endregion

        #region State Control
        /// <summary>
        /// Reuses the current create operation or installs a new one. It then creates a level-0
        /// building of Type at the origin as both the selected and the created object, places it,
        /// and switches the main UI to create mode.
        /// </summary>
        public void ToCreateBuildingOperation(int Type)
        {
            OperationMgr opt = App.Game.LogicSceneMgr.OperationMgr;
            CreateBuildingOperation cOpt=null;
            if (!(opt is CreateBuildingOperation))
            {
                cOpt = new CreateBuildingOperation();
                App.Game.LogicSceneMgr.OperationMgr = cOpt;
            }
            else
            {
                cOpt = opt as CreateBuildingOperation;
            }
            cOpt.curSelectedObj = cOpt.createdObj = LogicObjFactory.CreateSampleBuilding(SysUtil.GenId(), Vector3.zero, Type, global,0);

            // A zero result means no free spot was found. The building then goes where the
            // camera's forward ray meets the terrain, with x and z cut toward zero to whole units,
            // so (12.7, 0, -3.4) becomes (12, 0, -3).
            Vector3 freePosition=App.Game.LogicSceneMgr.FindFreeBuildingPos(cOpt.curSelectedObj);
            if (freePosition != Vector3.zero)
            {
                 SampleBuildingDataComp comp = cOpt.curSelectedObj .GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
                 // A free spot that was found is also stored as LastValidPos.
                 comp.LastValidPos = freePosition;
            }
            else
            {
                Ray ray = new Ray(App.Game.LogicSceneMgr.Camera.UnityCamera.transform.position, App.Game.LogicSceneMgr.Camera.UnityCamera.transform.forward);
                freePosition = App.Game.LogicSceneMgr.GetTerrainInsect(ray); 
                freePosition = new Vector3((int)freePosition.x,freePosition.y, (int)freePosition.z);
            }
            cOpt.curSelectedObj.LocalPosition = freePosition;
             SampleBuildingCreatingState state = cOpt.createdObj.LogicObjStateMgr.ChangeToState((int)LogicObjStateID.BST_CREATING) as SampleBuildingCreatingState;
                // The creating state is valid only off forbidden ground, and only a valid
                // placement asks the camera to move.
                if (App.Game.LogicSceneMgr.IsForbidenBuild(freePosition, cOpt.curSelectedObj))
                {
                    state.IsValid = false;
                }
                else
                {
                    state.IsValid = true;
                    state.NeedMoveCam = true;
                }
            
            mode = BuildingMode.create;
            MainUIFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.MainUIFrame) as MainUIFrame;
            frame.CreateState();
        }
        /// <summary>
        /// Saves all building positions so RestoreAllBuildingPos can undo the move, and shows every
        /// ground. An operation is installed only when Obj is given. The city UI frame replaces the
        /// main UI frame.
        /// </summary>
        public void ToTranslateOperation(LogicObj Obj)
        {
            mode = BuildingMode.translate;
            //记录原有建筑位置
            StoreAllBuildingPos();
            ShowAllBuildingsGrounds();
            if (Obj != null)
            {
                TranslateBuildingOperation opt = new TranslateBuildingOperation(Obj);
                App.Game.LogicSceneMgr.OperationMgr = opt;
                Obj.LogicObjStateMgr.ChangeToState((int)LogicObjStateID.BST_TRANSFORMING);
            }
            CityMainUIFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.CityMainUIFrame) as CityMainUIFrame;
            frame.TransformState();
            App.Game.GUIFrameMgr.DeActive((int)FrameType.OUTPUTRETRUE, false);
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MainUIFrame, false);
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.CityMainUIFrame);

        }

        /// <summary>
        /// Back to the default: a new normal operation, grounds hidden, and the main UI frame in
        /// normal state replacing the city UI frame.
        /// </summary>
        public void ToNormalOperation()
        {
            mode = BuildingMode.normal;
            OperationMgr opt = new BuildingOperationMgr();
            App.Game.LogicSceneMgr.OperationMgr = opt;
            HideAllBuildingsGrounds();
            MainUIFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.MainUIFrame) as MainUIFrame;
            frame.NormalState();

            App.Game.GUIFrameMgr.Active((int)GUIFrameID.MainUIFrame);
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CityMainUIFrame, false);
        }

        #region Bag Operation
        /// <summary>
        /// Takes the first bagged building back to idle and removes it from the bag list; with an
        /// empty bag nothing happens.
        /// </summary>
        public void OutOfBag()
        {
            DataSysBuildings building = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Building) as DataSysBuildings;
            if (building.ObjsInBag.Count > 0)
            {
                LogicObj Obj = building.ObjsInBag[0];
                Obj.LogicObjStateMgr.ChangeToState((int)SampleObjStateType.BUILD_IDLE);
                building.ObjsInBag.Remove(Obj);
            }
        }

        #endregion

        public override void OnGUI()
        {
        }

        /// <summary>
        /// Clears first, so each call records a fresh snapshot of every building's world position,
        /// keyed by Guid.
        /// </summary>
        public void StoreAllBuildingPos()
        {
            DataSysBuildings daSysBui = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Building) as DataSysBuildings;
            daSysBui.BuildingOriPosDic.Clear();
            List<LogicObj> allBuildingObjs = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_BUILDING);
            foreach (LogicObj build in allBuildingObjs)
            {
                daSysBui.BuildingOriPosDic.Add(build.Guid, build.Go.transform.position);
            }
        }

        /// <summary>
        /// Buildings destroyed since the snapshot are skipped. The snapshot is cleared afterwards,
        /// so a second restore changes nothing.
        /// </summary>
        public void RestoreAllBuildingPos()
        {
            DataSysBuildings daSysBui = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Building) as DataSysBuildings;
            foreach (long guid in daSysBui.BuildingOriPosDic.Keys)
            {
                LogicObj obj = App.Game.LogicSceneMgr.GetObj(guid);
                if (obj != null)
                {
                    obj.Go.transform.position = daSysBui.BuildingOriPosDic[guid];
                }
            }
            daSysBui.BuildingOriPosDic.Clear();
        }

        /// <summary>
        /// Shows the ground of every building, calling ShowGround with 0.
        /// </summary>
        public void ShowAllBuildingsGrounds()
        {
            List<LogicObj> allBuildingObjs = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_BUILDING);
            foreach (LogicObj build in allBuildingObjs)
            {
                SampleBuildingDataComp comp = build.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
                comp.ShowGround(0);
               
            }
        }

        public void HideAllBuildingsGrounds()
        {
            List<LogicObj> allBuildingObjs = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_BUILDING);
            foreach (LogicObj build in allBuildingObjs)
            {
                SampleBuildingDataComp comp = build.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
                comp.HideGround();
            }
        }

        /// <summary>
        /// Works only in translate mode: every building not headed to the bag switches to the
        /// transforming state, and the city UI shows the all-transform state.
        /// </summary>
        public void AllObjToTransformState()
        {
            if (App.Game.LogicSceneMgr.OperationMgr is TranslateBuildingOperation)
            {
                List<LogicObj> allBuildingObjs = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_BUILDING);
                foreach (LogicObj build in allBuildingObjs)
                {
                    if (!(build.LogicObjStateMgr.currentState is SampleBuildingToBagState))
                    {
                        build.LogicObjStateMgr.ChangeToState((int)LogicObjStateID.BST_TRANSFORMING);
                    }
                }
                CityMainUIFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.CityMainUIFrame) as CityMainUIFrame;
                frame.ToAllTransformState();
            }
        }

        /// <summary>
        /// In translate mode, puts into the transforming state every building not headed to the bag
        /// that has the selected building's type and shares its exact world x or z. With the
        /// selected building at (4,0,6), same-type buildings at (4,0,10) or (8,0,6) join, while one
        /// at (5,0,7) does not; the selected building matches itself.
        /// </summary>
        public void ToSelectRowState()
        {
            if (App.Game.LogicSceneMgr.OperationMgr is TranslateBuildingOperation)
            {
                LogicObj curObj = (App.Game.LogicSceneMgr.OperationMgr as TranslateBuildingOperation).CurrentSelected;
                SampleBuildingDataComp curComp = curObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
                List<LogicObj> allBuildingObjs = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_BUILDING);
                foreach (LogicObj build in allBuildingObjs)
                {
                    if (!(build.LogicObjStateMgr.currentState is SampleBuildingToBagState))
                    {
                        SampleBuildingDataComp buildComp = build.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
                        if (curObj.Go.transform.position.x == build.Go.transform.position.x
                            || curObj.Go.transform.position.z == build.Go.transform.position.z)
                        {
                            if (curComp.BuildingData.type == buildComp.BuildingData.type)
                            {
                                build.LogicObjStateMgr.ChangeToState((int)LogicObjStateID.BST_TRANSFORMING);
                            }
                        }
                    }
                }
                CityMainUIFrame frame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.CityMainUIFrame) as CityMainUIFrame;
                frame.ToSelectRowState();
            }
        }


        /// <summary>
        /// Finds or adds the crusade field again, then picks the stage. With no crusade data or a
        /// current stage of 0, it pushes to index -1 with animation forced on; otherwise stage N
        /// goes to index N-1, so stage 3 goes to index 2.
        /// </summary>
        public void PushToCrusadeField(bool needAnimation) {
            crusadeField = EnsureComponent<LittleEmpire2.GameLogic.City.CrusadeField>("/ROOT/root/CrusadeField");
           
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            view.PBViewCrusade pBViewCrusade = user.ViewUser.crusade;
            
            if (pBViewCrusade == null || pBViewCrusade.currentStage == 0)
            {
                crusadeField.PushToCrusadeField(-1, true);
            }
            else {
                crusadeField.PushToCrusadeField(pBViewCrusade.currentStage - 1, needAnimation);
            }
        }

        /// <summary>
        /// These crusade calls use the cached field, which is null after Exit until Enter or
        /// PushToCrusadeField sets it again.
        /// </summary>
        public void StartCrusade() {
            crusadeField.StartCrusade();
        }

        public void ReturnBoatToOriginalPosition() {
            crusadeField.ReturnBoatToOriginalPosition();
        }

        public void ResetCrusadeField()
        {
            crusadeField.ResetCrusadeField();
        }

        /// <summary>
        /// Resets the camera to the normal AI after leaving the field.
        /// </summary>
        public void PopFromCrusadeField()
        {
            crusadeField.PopFromCrusadeField();

            ResetNormalCamera();
        }

        public void PushToAllianceAdventureField() {
            allianceAdventureField.PushToField();
        }

        /// <summary>
        /// Resets the camera to the normal AI, as leaving the crusade field does.
        /// </summary>
        public void PopFromAllianceAdventureField() {
            allianceAdventureField.PopFromField();
            ResetNormalCamera();
        }

        /// <summary>
        /// 保存本地建筑信息 防止客户端发送SERVER超时
        /// </summary>
        void SaveLocalBuildingData()
        {
            // Rebuilds BuildList from the live building objects, writing each object's current
            // world x and z back into its view's centerX and centerY, the reverse of the mapping
            // in CreateBuilding.
            List<LogicObj> list = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_BUILDING);
            DataSysBuildings data = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Building) as DataSysBuildings;
            data.BuildList.Clear();
            foreach (var item in list)
            {
                SampleBuildingDataComp dataComp = item.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
                dataComp.BuildingData.centerX = item.Go.transform.position.x;
                dataComp.BuildingData.centerY = item.Go.transform.position.z;
                data.BuildList.Add(dataComp.BuildingData);
            }
        }

        #endregion
    }
}
