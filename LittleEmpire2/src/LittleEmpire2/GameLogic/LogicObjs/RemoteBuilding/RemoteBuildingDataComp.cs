/*
 * Logic-object component with id 3 that holds a remote building's data, its config level, create
 * type and building config. When the building model loads, it keeps a looping "Take 001" animation
 * if the model has one. It then attaches a ground shadow and any upgrade effect named in config.
 * PlayAnimation may be called before the model loads: the request is stored and applied in
 * OnResLoaded.
 */
using UnityEngine;
using view;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.UI;
using config;

namespace LittleEmpire2.GameLogic.LogicObjs.RemoteBuilding
{
    public class RemoteBuildingDataComp : LogicObjComp
    {
        public override int ID { get { return 3; } }

        public PBViewBuilding BuildingData;
        public int Level;//必须是配置中的等级，不能是主城等级限制前的造建筑等级
        public int CreateType;
        private Animation animation;
        private bool playAnimation = false;

        /// <summary>
        /// Width and Height read this directly, so it must be assigned before LoadShadow falls back
        /// to the generic shadow.
        /// </summary>
        internal PBBuildingConf Conf;

        internal int Width
        {
            get { return Conf.width; }
        }
        internal int Height
        {
            get { return Conf.height; }
        }

        protected override void OnResLoaded(GameObject go)
        {
            base.OnResLoaded(go);


            // The Animation component is kept only if it has the "Take 001" clip. Otherwise it is
            // destroyed and animation stays null, so later PlayAnimation calls only record the
            // flag.
            if (go.GetComponent<Animation>() != null)
            {
                if (go.GetComponent<Animation>()["Take 001"] != null)
                {
                    this.animation = go.GetComponent<Animation>();

                    // This replays a PlayAnimation(true) request made before the model finished
                    // loading.
                    if (playAnimation)
                    {
                        PlayAnimation(true);
                    }
                }

                else
                {
                    GameObject.Destroy(go.GetComponent<Animation>());
                }
            }

            LoadShadow(go);

            LoadEffect(go);

        }

        //播放动画
        public void PlayAnimation(bool play)
        {
            // The flag is stored before the null check, so a call made before loading still takes
            // effect once OnResLoaded finds the animation.
            this.playAnimation = play;

            if (this.animation != null)
            {
                if (play)
                {
                    this.animation.Play("Take 001");
                    this.animation.wrapMode = WrapMode.Loop;
                }
                else
                {
                    this.animation.Stop();
                }
            }
        }




        private void LoadShadow(GameObject go)
        {

            string modle;
            // With BuildingData set, the model name comes from the upgrade config at (CreateType,
            // Level). Without it, the level-0 entry is used.
            if (this.BuildingData != null)
            {
                PBBuildingUpgradeConf pbBuildingUpgradeConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(this.CreateType, this.Level);
                modle = pbBuildingUpgradeConf.model;
            }
            else
            {
                PBBuildingUpgradeConf pbBuildingUpgradeConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(this.CreateType, 0);
                modle = pbBuildingUpgradeConf.model;
            }



            GameObject shadow = null;
            // The first lookup is a model-specific shadow, "BuildingShadow/<model>_s". If it is
            // missing, the generic prefab is scaled to the footprint. Example: Conf.width 4 and
            // height 6 give localScale (0.4, 1, 0.6), so x follows width and z follows height.
            UnityEngine.Object res = App.ResourceMgr.LoadRes("BuildingShadow/" + modle + "_s");
            if (res == null)
            {
                res = App.ResourceMgr.LoadRes("BuildingShadowPrefab");
                shadow = UnityEngine.Object.Instantiate(res) as GameObject;

                float width = this.Height * 0.1f;
                float height = this.Width * 0.1f;

                shadow.transform.localScale = new Vector3(height, 1, width);

            }
            else
            {
                shadow = UnityEngine.Object.Instantiate(res) as GameObject;
            }
            // The shadow is parented to the owner's GameObject, not to the loaded model, and sits
            // 0.05 below the owner's position.
            shadow.transform.parent = Owner.Go.transform;
            shadow.transform.position = Owner.Go.transform.position + new Vector3(0, -0.05f, 0);
        }


        //加载规则建筑效果
        private void LoadEffect(GameObject go)
        {
            // No effect is created when the upgrade config is null, its effect name is empty, or
            // the "building/" resource fails to load. A created effect sits at the loaded model's
            // local origin.
            PBBuildingUpgradeConf pbBuildingUpgradeConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(CreateType, Level);

            if (pbBuildingUpgradeConf != null && !string.IsNullOrEmpty(pbBuildingUpgradeConf.effect))
            {
                UnityEngine.Object effectRes = App.ResourceMgr.LoadRes("building/" + pbBuildingUpgradeConf.effect);

                if (effectRes != null)
                {
                    GameObject effectGo = UnityEngine.Object.Instantiate(effectRes) as GameObject;
                    effectGo.transform.parent = go.transform;

                    effectGo.transform.localPosition = Vector3.zero;
                }
            }
        }

    }
}
