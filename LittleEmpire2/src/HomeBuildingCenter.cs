/*
 * Runs the home scene's building layer. Awake copies settings from an XDataHomeBuildingCenter on
 * the same object. Start refreshes building names and indicators, hides the blocking object after
 * one second and spawns wandering heroes. Update keeps the name labels facing the camera. Other
 * methods pick the nearest building hit by a ray, toggle building transparency during drags,
 * disable other building colliders and move the camera to a building.
 */
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.SkillPlayer;
using LittleEmpire2.UnityEx;
using UnityEngine;

public class HomeBuildingCenter : MonoBehaviour {
    public List<HomeBuildingData> Buildings;
    public Transform[] Names;
    public Camera GlobalCamera;
    private Transform GLCameraTrans;
    private float lastCameraPos;
    public float scale;
    public GameObject BlockObj;
    public Transform WalkPlane;
    public float HeroWalkSpeed;
    public float HeroRunSpeed;

    private List<Transform> BuildTrans = new List<Transform>();

    void Start() {
        namesLookCamera();
        RefreshBuildingStatus();
        TimingExtension.ExecuteLater(this, () => {
            BlockObj.SetActive(false);
        }, 1);

        InitWalkingHero();
    }

    private void Update() {
        //名称要跟随相机变化
        namesLookCamera();
    }

    /// <summary>
    /// The walk area is the plane's mesh bounds scaled by its local scale. Picks 3 or 4 heroes that
    /// are not the main character: first each with even odds in list order, then topping up in list
    /// order with any hero not yet chosen.
    /// </summary>
    private void InitWalkingHero()
    {
        var meshFilter = WalkPlane.GetComponent<MeshFilter>();
        var size = meshFilter.mesh.bounds.size;
        size.x *= WalkPlane.localScale.x;
        size.z *= WalkPlane.localScale.z;
        var char4hero = App.Game.DataSysMgr.DataSysUser.ViewUser;
        int heroCount = UnityEngine.Random.Range(3, 5);
        var wishHeroId = new List<int>();
        foreach (var hero in char4hero.heroes)
        {
            if (hero.IsMainCharacter())
                continue;
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                wishHeroId.Add(hero.gid);
            }
            if (wishHeroId.Count >= heroCount)
                break;
        }
        if (wishHeroId.Count < heroCount)
        {
            foreach (var hero in char4hero.heroes)
            {
                if (hero.IsMainCharacter())
                    continue;
                if (!wishHeroId.Contains(hero.gid))
                    wishHeroId.Add(hero.gid);
                if (wishHeroId.Count >= heroCount)
                    break;
            }
        }
        foreach (var id in wishHeroId)
        {
            var heroConf = App.Game.ConfigureMgr.GetWarriorConf(id);
            // Each hero arrives through the CharMaker callback, and a null object is skipped. Each
            // loaded hero is placed at random within the middle 80 percent of the plane, scaled,
            // given a shadow and given a HomeAvatarAI sized to the full plane.
            var comp = new CharMaker(heroConf, true, true, (go, normal) =>
            {
                if (go == null)
                    return;
                go.transform.parent = WalkPlane.parent;
                float randomX = UnityEngine.Random.Range(-size.x * 2 / 5, size.x * 2 / 5);
                float randomZ = UnityEngine.Random.Range(-size.z * 2 / 5, size.z * 2 / 5);
                go.transform.localPosition = new Vector3(randomX, 0, randomZ);
                go.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
                CharacterLoader.InitShadow(go, heroConf.shadowX, heroConf.shadowY);
                var goComp = go.AddComponent<HomeAvatarAI>();
                goComp.Init(size);
            });
            comp.Make();
        }
    }

    public void OnResetHero()
    {
        TimingExtension.ExecuteLater(this, () =>
        {
        }, 0.5f);
    }

    public void DragNotify(bool drag)
    {
        foreach (var tmp in Buildings)
        {
            tmp.SetTransParent(drag);
        }
    }

    /**
     * 让名称文本固定一个看向相机的方向
     */
    private void namesLookCamera() {
        // Only the camera's x position is compared, so labels are re-aimed only after a sideways
        // camera move. Each label then faces opposite the camera's forward.
        if (Mathf.Approximately(GLCameraTrans.position.x, lastCameraPos)) {
            return;
        }
        lastCameraPos = GLCameraTrans.position.x;
        for (int i = 0; i < Names.Length; i++) {
            var tmp = Names[i];
            tmp.forward = -GLCameraTrans.forward;
        }
    }

    /// <summary>
    /// Passes only the building's world x to the operation manager.
    /// </summary>
    public void MoveCameraToBuilding(GameObject obj) {
        var tmp = obj.transform;
        var mgr = App.Game.LogicSceneMgr.OperationMgr as HomeOperationMgr;
        mgr.MoveTo(tmp.position.x);
    }

    /**
     * 射线选择建筑物
     */
    public void SelectBuilding(Ray ray) {
        HomeBuildingData collect = null;
        float distance = float.MaxValue;
        // Tests each building's own box collider up to 1000 units, ignoring other scene colliders.
        // Nothing is selected when no box is hit.
        foreach (var tmp in Buildings) {
            if (tmp != null && tmp.gameObject != null) {
                var box = tmp.gameObject.GetComponent<BoxCollider>();
                RaycastHit hit;
                if (box != null && box.Raycast(ray, out hit, 1000)) {
                    // Keeps the nearest hit building.
                    if (hit.distance < distance) {
                        distance = hit.distance;
                        collect = tmp;
                    }
                }
            }
        }
        if (collect != null) {
            collect.Selected();
        }
    }

    /// <summary>
    /// Disables the box collider of every listed building except the one whose collider sits on
    /// targetObj.
    /// </summary>
    public void DisableBuildingColliders(GameObject targetObj) {
        foreach (var tmp in Buildings) {
            if (tmp != null && tmp.gameObject != null) {
                var box = tmp.gameObject.GetComponent<BoxCollider>();
                if (box.gameObject == targetObj)
                    continue;
                box.enabled = false;
            }
        }
    }

    public void RefreshBuildingStatus() {
        Buildings.ForEach(e => {
            e.UpdateNameState();
            e.ShowIndicator();
        });
    }

    /// <summary>
    /// Awake runs before Start, so the camera transform and last x cached here are ready for the
    /// first namesLookCamera call. Without the XData component, nothing is copied.
    /// </summary>
    void Awake() {
        var xc = GetComponent<XDataHomeBuildingCenter>();
        if (xc != null) {
            // Mirrors the data component's enabled flag, so a disabled data component keeps Start
            // and Update from running.
            enabled = xc.enabled;
            Buildings = new List<HomeBuildingData>();
            foreach (var tmp in xc.Buildings) {
                Buildings.Add(tmp.EnsureComponent<HomeBuildingData>());
                BuildTrans.Add(tmp.transform);
            }
            Names = xc.Names;
            foreach (var name in Names)
            {
                GUIFrameBuilder.TransformLanguage(name.gameObject);
            }
            GlobalCamera = xc.GlobalCamera;
            scale = xc.scale;
            BlockObj = xc.BlockObj;

            // 赋初始值，用来计算名字的朝向
            this.GLCameraTrans = GlobalCamera.transform;
            this.lastCameraPos = this.GLCameraTrans.position.x;
            this.WalkPlane = xc.WalkPlane;
            this.HeroWalkSpeed = xc.HeroWalkSpeed;
            this.HeroRunSpeed = xc.HeroRunSpeed;
        }
    }
}
