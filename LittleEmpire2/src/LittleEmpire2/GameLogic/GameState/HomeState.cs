/*
 * Runs the home city state. Enter picks day or night settings from HomeStateParam.IsDay, sets up
 * the main camera, GUI and water, installs a HomeOperationMgr, loads carried heroes and subscribes
 * to user data changes. Those changes, and building selection and camera moves, all go through the
 * HomeBuildingCenter component that InitCam places on the main camera. Exit removes the UI camera,
 * closes all frames and unsubscribes.
 */
using LittleEmpire2.Base;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.UnityEx;
using Guide;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Camera;

namespace LittleEmpire2.GameLogic.GameState
{
    public class HomeState : GameState
    {
        GameObject mainCamGo;

        HomeBuildingCenter HomeBuildingCenter;

        public HomeState(int id)
            : base(id)
        {
        }

        public override void Enter(GameStateParam param)
        {
            // The param must be a HomeStateParam. The as cast gives null for any other type, and
            // reading IsDay would then throw.
            HomeStateParam hParam = param as HomeStateParam;
            if(hParam.IsDay)
            {
                SetDayRenderSetting();
            }
            else
            {
                SetNightRenderSetting();
            }

            // InitCam must run before the Change subscription, because OnChange uses the
            // HomeBuildingCenter that InitCam assigns.
            InitCam();
            InitGUI();
            InitWater();

            HomeOperationMgr hom = new HomeOperationMgr();
            App.Game.LogicSceneMgr.OperationMgr = hom;

            DataSysWarrior wDSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
            wDSys.LoadCarriedHerosFormDisk();

            // Unsubscribed in Exit, so building status is only refreshed while this state is
            // active.
            App.Game.DataSysMgr.DataSysUser.Change += OnChange;
        }

        void SetDayRenderSetting()
        {
        }

        void SetNightRenderSetting()
        {
        }

        void InitCam()
        {
            // Looked up by the name "Main Camera". If no object has that name, mainCamGo is null
            // and the lines below fail.
            mainCamGo = GameObject.Find("Main Camera");
            HomeBuildingCenter = mainCamGo.EnsureComponent<HomeBuildingCenter>();
            // AddComponent adds a new UICamera on every Enter. Exit removes it so that they do not
            // pile up on the camera object.
            UICamera uicam = mainCamGo.AddComponent<UICamera>();
            App.Game.LogicSceneMgr.Camera.UnityCamera = mainCamGo.GetComponent<UnityEngine.Camera>();
            ResetNormalCamera();
        }

        void InitWater()
        {
            GameObject water = GameObject.Find("Root/Water");
            GameObject waterFallback = GameObject.Find("Root/WaterFallback");

            // Both water objects must exist for anything to change. When they do, exactly one
            // stays active, chosen by the device check.
            if (water != null && waterFallback != null)
            {
                bool isWaterFallback = DeviceUtil.IsWaterFallbackDevice();
                water.SetActive(!isWaterFallback);
                waterFallback.SetActive(isWaterFallback);
            }
        }

        void ResetNormalCamera()
        {
            App.Game.LogicSceneMgr.Camera.ActiveCameraAI(CamAID.CAM_HOME, new HomeCamAIParam());
        }

        public override void Exit()
        {
            Radical.RemoveComponent(mainCamGo, typeof(UICamera));
            App.Game.GUIFrameMgr.CloseAllActiveFrm();


            App.Game.DataSysMgr.DataSysUser.Change -= OnChange;
        }

        private void OnChange(DataSysUser user)
        {
            HomeBuildingCenter.RefreshBuildingStatus();
        }

        #region InitGUI

        void InitGUI()
        {
            // Without the CG, the main UI, city music and store pop-up open directly. With it, the
            // movie plays first, and its finish callback opens the user creation frame.
            if (App.Game.NeedCg == false)
            {
                App.Game.GUIFrameMgr.Active(GUIFrameID.MainUIFrame);
                MainUIFrame.Instance.NormalState();
                App.SoundMgr.PlayBkMusic(Base.Sound.MusicResources.city);
                App.Game.GUIFrameMgr.PopStoreFrame();
                //主界面ui打开后，检测是否在引导中，引导中则禁用主界面ui操作，主要是为了阻止ui下面的模型的响应
                if (Guide.GuideManager.Instance().InGuide)
                {
                    // Disables other colliders while the guide is running, so that models under
                    // the main UI do not respond.
                    Guide.GuideManager.Instance().DisableOtherColliders();
                }
            }
            else
            {
                // The callback is set before the movie frame is activated, so it is already in
                // place when playback finishes.
                MoviePlayerFrame.Instance.FinishCall = () =>
                {
                    App.Game.GUIFrameMgr.DeActive(GUIFrameID.MoviePlayerFrame);
                    App.Game.GUIFrameMgr.Active(GUIFrameID.UserCreateFrame);
                    App.SoundMgr.PlayBkMusic(Base.Sound.MusicResources.city);
                };

                App.Game.GUIFrameMgr.Active(GUIFrameID.MoviePlayerFrame);
            }

            if(PlayerUpgradeFrame.Instance.NeedShow())
            {
                // The upgrade frame is shown 0.8 seconds later through a coroutine, whichever
                // branch ran above.
                StartCoroutine(ShowUpgradeFrame());
            }
        }

        public void SelectBuilding(Ray ray)
        {
            HomeBuildingCenter.SelectBuilding(ray);
        }

        IEnumerator ShowUpgradeFrame()
        {
            yield return new WaitForSeconds(0.8f);
            PlayerUpgradeFrame.Instance.TryToShow();
        }

        public void MoveCameraToBuilding(GameObject obj)
        {
            HomeBuildingCenter.MoveCameraToBuilding(obj);
        }
        #endregion
    }
}
