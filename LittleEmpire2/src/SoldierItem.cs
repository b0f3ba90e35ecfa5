/*
 * Fills one soldier recruitment slot from a SoldierRecruitmentInfo and shows a 3D model of the
 * unit in it. InitSoldierItem sets the labels, greying the slot when it is locked. It then
 * requests three assets from the resource manager: the model prefab, its texture and an animation
 * prefab. Each successful load callback stores its asset and sets a flag, and ResReadyNotify
 * builds the model only once all three flags are set. The build applies a gray or diffuse shader,
 * the GUI layer, and the configured scale and facing. SoldierItemClk forwards a click as a
 * SoldierItemInfoMsg carrying the referenced slot's Info.
 */
using UnityEngine;
using LittleEmpire2;

using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.Base.Sound;

using App = LittleEmpire2.App;
using Color = UnityEngine.Color;
using LittleEmpire2.GameLogic.LogicObjs;
using config;

public class SoldierItem : MonoBehaviour
{
    private bool Pressed = false;

    public GameObject BK;
    public GameObject Gold;
    public GameObject GoldLabel;
    public GameObject Icon;
    public SoldierRecruitmentInfo Info;
    public GameObject LevelLabel;
    public GameObject LockedLabel;
    public GameObject NumLabel;
    public GameObject Population;
    public GameObject PopulationLabel;
    public GameObject SoldierInfo;
    public GameObject SoldierRoot;
    public GameObject nameLabel;
    public GameObject time;
    public GameObject timeLabel;

    private void OnDestroy()
    {
        // The material is the per-renderer copy made by reading renderer.material in
        // ResReadyNotify, so this object owns it and destroys it with itself.
        if (null != this.material)
        {
            Object.Destroy(this.material);
            this.material = null;
        }
    }

    /// <summary>
    /// Must run before a click is forwarded, since SoldierItemClk reads Info. The production level
    /// from the warrior data system overwrites the Level the caller passed in.
    /// </summary>
    private void InitSoldierItem(SoldierRecruitmentInfo In)//填充士兵信息
    {
        this.Info = In;

        DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;

        this.Info.Level = dataSysWarrior.GetSoldierProductLevel(this.Info.Type);

        UILabel txt = this.nameLabel.GetComponent<UILabel>();
        if (this.Info.IsLock)
        {
            txt.text = Info.Name;
            txt.GetComponent<UILabel>().color = Color.gray;
            txt.GetComponent<UILabel>().effectColor = new Color(0.5647059f, 0.5647059f, 0.5647059f);
            txt.GetComponent<UILabel>().gradientBottom = Color.gray;
            txt.GetComponent<UILabel>().gradientTop = Color.gray;

            LockedLabel.SetActive(true);
            LockedLabel.GetComponent<UILabel>().color = Color.gray;
            LockedLabel.GetComponent<UILabel>().effectColor = new Color(0.5647059f, 0.5647059f, 0.5647059f);
            
            string text = MultilanguageMgr.GetMutiText("text_187");
            // The placeholder receives the building level plus one, so NeedBuildingLevel 2 shows
            // 3.
            text = text.Replace("{0}", (Info.NeedBuildingLevel + 1).ToString());
            LockedLabel.GetComponent<UILabel>().text = text;

            // SoldierInfo
            this.LevelLabel.SetActive(false);
            this.Gold.SetActive(false);
            this.GoldLabel.SetActive(false);
            this.NumLabel.SetActive(false);
            this.Population.SetActive(false);
            this.time.SetActive(false);
            this.timeLabel.SetActive(false);
            this.SoldierInfo.SetActive(true);

            UISprite bk = this.BK.GetComponent<UISprite>();
            // Locked slots use their own background sprite; the unlocked branch sets the normal
            // one, so a slot refilled with another state switches back.
            bk.spriteName = "icon_beijinghb";
        }
        else
        {
            // Name
            txt.text = Info.Name;
            LockedLabel.SetActive(false);
            // level
            txt = LevelLabel.GetComponent<UILabel>();
            // The sum is taken before concatenation, so Level 0 shows Lv1.
            txt.text = "Lv" + (Info.Level + 1);
            // Gold
            txt = GoldLabel.GetComponent<UILabel>();
            txt.text = Info.CostGold.ToString();

            DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // The gold text is coloured differently when the user's gold is below the cost.
            // Otherwise it is reset to white, so an earlier colour does not linger.
            if (user.ViewUser.gold < (long)Info.CostGold)
            {
                txt.color = new Color(1f, 0.2509804f, 0f);
            }
            else
            {
                txt.color = Color.white;
            }

            // Time
            txt = timeLabel.GetComponent<UILabel>();
            txt.text = SysUtil.SecToStr(this.Info.SpendTime);
            // SoldierNum
            txt = NumLabel.GetComponent<UILabel>();
            string textNum = MultilanguageMgr.GetMutiText("text_524");
            int warriorCount = dataSysWarrior.GetSoldierCount(Info.Type);
            // The {0} in the text_524 template receives the current count of this soldier type.
            textNum = textNum.Replace("{0}", warriorCount.ToString());
            txt.text = textNum;
            // Population
            txt = PopulationLabel.GetComponent<UILabel>();
            txt.text = Info.CostPopulation.ToString();
            // SoldierIcon
            UISprite sd = this.Icon.GetComponent<UISprite>();
            config.PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(Info.Type);
            sd.spriteName = warriorConf.icon;
            sd.color = Color.white;

            UISprite bk = this.BK.GetComponent<UISprite>();
            bk.spriteName = "icon_beijing";

            this.SoldierInfo.SetActive(true);
        }

        //加载模型数据
        DestroyModel();
        // DestroyModel removes a model built by an earlier call and clears its stored assets and
        // flags, so the build waits for three new callbacks.
        config.PBWarriorItemConf model = App.Game.ConfigureMgr.GetWarriorConf(Info.Type);
        App.ResourceMgr.GetAsset(model.model + ".prefab", model.model + ".prefab", new ResListener(OnLoadMeshPrefab, string.Empty), false, 0, 0);
        string textureFile = model.texture.Substring(0, 13);
        // The texture's cache name is its first 13 characters plus _tex; a texture name shorter
        // than 13 characters makes Substring throw.
        App.ResourceMgr.GetAsset(model.texture + ".png", textureFile + "_tex", new ResListener(OnLoadTexture, string.Empty), false, 0, 0);
        // 动画，截取字符串获得父目录
        string aniPath = model.model.Substring(0, model.model.LastIndexOf("_"));
        // For example, model a_b_c loads a_b_ani.prefab. A model name without an underscore makes
        // LastIndexOf return -1 and Substring throw.
        App.ResourceMgr.GetAsset(aniPath + "_ani.prefab", aniPath + "_ani.prefab", new ResListener(OnLoadAniPrefab, string.Empty), false, 0, 0);
    }

    /// <summary>
    /// Set by the load callbacks; all three must be true before the model is built.
    /// </summary>
    private bool meshLoaded = false;
    private bool texLoaded = false;
    private bool aniLoaded = false;
    private Object meshObj;
    private Object textureObj;
    private Object aniObj;
    /// <summary>
    /// The instantiated model; it is non-null only after a full build, which is what DestroyModel
    /// checks.
    /// </summary>
    private GameObject go = null;
    private Material material = null;

    private void DestroyModel()
    {
        if (go != null)
        {
            GameObject.Destroy(go);
            go = null;
            meshObj = null;
            textureObj = null;
            aniObj = null;
            meshLoaded = false;
            texLoaded = false;
            aniLoaded = false;
        }
    }

    private void OnClick()
    {
         
    }

    void OnPress(bool isPressed)
    {
         
    }

    private void OnLoadMeshPrefab(Object Obj, string param)
    {
        // A failed load leaves its flag false, so no model is built from this request.
        if (null == Obj)
        {
            return;
        }
        meshObj = Obj;
        meshLoaded = true;
        ResReadyNotify();
    }

    private void OnLoadAniPrefab(Object Obj, string param)
    {
        if (null == Obj)
        {
            return;
        }
        aniObj = Obj;
        aniLoaded = true;
        ResReadyNotify();
    }

    private void OnLoadTexture(Object Obj, string param)
    {
        if (null == Obj)
        {
            return;
        }
        textureObj = Obj;
        texLoaded = true;
        ResReadyNotify();
    }

    private void ResReadyNotify()
    {
        // If the slot is inactive when an asset arrives, all flags are reset. Assets already
        // stored then stop counting, and this round of loads cannot complete a build.
        if (!this.gameObject.activeSelf)
        {
            meshLoaded = false;
            texLoaded = false;
            aniLoaded = false;
            return;
        }
        // Each notification resets the facing to 180 degrees; a completed build replaces it with
        // the configured uiDirection.
        SoldierRoot.transform.rotation = Quaternion.Euler(0, 180, 0);

        if(meshLoaded && texLoaded && aniLoaded)
        {
            go = Object.Instantiate(meshObj) as GameObject;
            go.transform.parent = SoldierRoot.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;

            CharacterLoader.CopyAnimation(go, aniObj, "idle");

            Texture texture = textureObj as Texture;
            SkinnedMeshRenderer renderer = go.GetComponentInChildren<SkinnedMeshRenderer>();

            if (null != renderer)
            {
                // Reading renderer.material gives this renderer its own material copy, so the
                // shader change affects only this model.
                material = renderer.material;
                // Both branches set the same texture and render queue 4000; only the shader
                // depends on the lock state.
                if (Info.IsLock)
                {
                    // 未解锁，则需要变灰
                    material.shader = Shader.Find("Custom/GrayColor");
                    material.mainTexture = texture;
                    material.renderQueue = 4000;
                }
                else
                { 
                    material.shader = Shader.Find("Diffuse");
                    material.mainTexture = texture;
                    material.renderQueue = 4000;
                }
                
            }

            // Only the object holding the first skinned renderer is moved to the GUI layer, not
            // its parents or siblings.
            go.GetComponentInChildren<SkinnedMeshRenderer>().gameObject.layer = LayerMask.NameToLayer("GUI");
            // 按配置设置模型显示比例
            config.PBWarriorItemConf model = App.Game.ConfigureMgr.GetWarriorConf(Info.Type);
            Vector3 scale = go.transform.localScale;
            // Multiplies the prefab's own scale by uiSize, so (1,1,1) with uiSize 1.5 becomes
            // (1.5,1.5,1.5).
            scale *= model.uiSize;
            go.transform.localScale = scale;
            SoldierRoot.transform.rotation = Quaternion.Euler(0, model.uiDirection, 0);
        }
    }

    void Awake()
    {
        // Every serialized reference is copied from an XDataSoldierItem on the same object when
        // one exists. Info is not among them and is set only by InitSoldierItem.
        XDataSoldierItem dataRef = GetComponent<XDataSoldierItem>();

        if(null != dataRef)
        {
            enabled = dataRef.enabled;
            BK = dataRef.BK;
            Gold = dataRef.Gold;
            GoldLabel = dataRef.GoldLabel;
            Icon = dataRef.Icon;
            LevelLabel = dataRef.LevelLabel;
            LockedLabel = dataRef.LockedLabel;
            NumLabel = dataRef.NumLabel;
            Population = dataRef.Population;
            PopulationLabel = dataRef.PopulationLabel;
            SoldierInfo = dataRef.SoldierInfo;
            SoldierRoot = dataRef.SoldierRoot;
            nameLabel = dataRef.nameLabel;
            time = dataRef.time;
            timeLabel = dataRef.timeLabel;
        }
    }
}
/// <summary>
/// Click relay for a soldier slot; its SoldierItem field must point at an object that has a
/// SoldierItem component.
/// </summary>
public class SoldierItemClk : MonoBehaviour {

    public GameObject SoldierItem;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void OnClick()
    {
        // The message carries the slot's current Info and is dispatched through the GUI message
        // manager.
        SoldierItemInfoMsg msg = new SoldierItemInfoMsg("SoldierItemInfoMsg");
        SoldierItem script = this.SoldierItem.GetComponent<SoldierItem>();
        msg.Info = script.Info;
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);

    }

    void Awake()
    {
        // Same pattern as SoldierItem: when the data component exists, its serialized reference
        // replaces the inspector one.
        XDataSoldierItemClk dataRef = GetComponent<XDataSoldierItemClk>();

        if(null != dataRef)
        {
            enabled = dataRef.enabled;
            SoldierItem = dataRef.SoldierItem;
        }
    }
}
