/*
 * Fills an upgrade item for one troop type. InitSoldierUpgradeItem sets the name, level, cost and
 * lock labels from the warrior config and the data systems, then requests the mesh, texture and
 * animation assets. Each load callback records its asset and calls ResReadyNotify, which builds
 * the model under SoldierRoot only when all three are present, then applies a gray or diffuse
 * shader and the configured scale and facing. OnClick either shows the unlock requirement as a
 * toast or sends the item's Info on as a message, and Awake copies scene references from
 * XDataSoldierUpgradeItem.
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

/// <summary>
/// Item view for a troop type that can be upgraded. Fields are filled from XDataSoldierUpgradeItem
/// in Awake when that component is present.
/// </summary>
public class SoldierUpgradeItem : MonoBehaviour {

    public GameObject BK;
    public GameObject Gold;
    public GameObject GoldLabel;
    public SoldierUpgradeInfo Info;
    public GameObject LevelLabel;
    public GameObject LockedLabel;
    public GameObject SoldierRoot;
    public GameObject nameLabel;

    /// <summary>
    /// Sprite holder for the troop icon, which is set only in the unlocked branch from config.icon.
    /// </summary>
    public GameObject textureUI;

    /// <summary>
    /// The per-renderer material instance has to be destroyed explicitly.
    /// </summary>
    private void OnDestroy()
    {
        if (null != this.material)
        {
            Object.Destroy(this.material);
            this.material = null;
        }
    }

    // 填充升级兵种item信息
    private void InitSoldierUpgradeItem(SoldierUpgradeInfo In)
    {
        this.Info = In;
        // The config is used for both the labels and the model, so it is fetched once.
        PBWarriorItemConf config = App.Game.ConfigureMgr.GetWarriorConf(Info.Type);
        UILabel nameTxt = this.nameLabel.GetComponent<UILabel>();
        // The label's own colours are captured on the first call only, before either branch
        // changes them. The locked branch paints the name gray and the unlocked branch restores
        // these saved colours, so an item reused after unlocking gets its original look back.
        if (!nameColorSaved)
        {
            nameColor = nameTxt.color;
            nameEffectColor = nameTxt.effectColor;
            nameGradientTop = nameTxt.gradientTop;
            nameGradientBottom = nameTxt.gradientBottom;
            nameColorSaved = true;
        }
        

        if (!this.Info.IsLock)
        {
            // Name
            UILabel txt = this.nameLabel.GetComponent<UILabel>();
            txt.color = nameColor;
            txt.effectColor = nameEffectColor;
            txt.gradientTop = nameGradientTop;
            txt.gradientBottom = nameGradientBottom;
            this.LevelLabel.SetActive(true);
            this.GoldLabel.SetActive(true);
            this.Gold.SetActive(true);
            txt.text = MultilanguageMgr.GetMutiText(config.nameId);
            // level
            txt = LevelLabel.GetComponent<UILabel>();
            DataSysWarrior dataSysWarrior = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as DataSysWarrior;
            int level = dataSysWarrior.GetSoldierProductLevel(this.Info.Type);
            // The level is read fresh from DataSysWarrior rather than from Info. It is zero-based,
            // so 0 shows "Lv 1".
            txt.text = "Lv " + (level + 1);
            // Gold
            txt = GoldLabel.GetComponent<UILabel>();
            txt.text = Info.CostGold.ToString();

            DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // Gold turns orange-red when the user has less gold than the cost.
            if (user.ViewUser.gold < (long)Info.CostGold)
            {
                txt.color = new Color(1f, 0.2509804f, 0f);
            }
            else
            {
                txt.color = Color.white;
            }

            // The icon and the name come from the same warrior config entry as the model loaded
            // below.
            UISprite sd = this.textureUI.GetComponent<UISprite>();
            sd.spriteName = config.icon;
            // 打开图片显示
            LockedLabel.SetActive(false);
            UISprite bk = this.BK.GetComponent<UISprite>();
            bk.spriteName = "icon_beijing";

        }
        else
        {
            UILabel txt = this.nameLabel.GetComponent<UILabel>();
            txt.text = MultilanguageMgr.GetMutiText(config.nameId);
            txt.GetComponent<UILabel>().color = Color.gray;
            txt.GetComponent<UILabel>().effectColor = new Color(0.5647059f, 0.5647059f, 0.5647059f);
            txt.GetComponent<UILabel>().gradientBottom = Color.gray;
            txt.GetComponent<UILabel>().gradientTop = Color.gray;

            LockedLabel.SetActive(true);
            LockedLabel.GetComponent<UILabel>().color = Color.gray;
            LockedLabel.GetComponent<UILabel>().effectColor = new Color(0.5647059f, 0.5647059f, 0.5647059f);
            // The same localized unlock text is shown again as a toast when a locked item is
            // clicked.
            string text = MultilanguageMgr.GetMutiText("text_187");
            // The zero-based building level is shown one higher.
            text = text.Replace("{0}", (Info.NeedBuildingLevel + 1).ToString());
            LockedLabel.GetComponent<UILabel>().text = text;

            // SoldierInfo
            this.LevelLabel.SetActive(false);
            // When locked, level and cost are hidden and only the gray name and unlock text stay
            // visible.
            this.GoldLabel.SetActive(false);
            this.Gold.SetActive(false);

            UISprite bk = this.BK.GetComponent<UISprite>();
            // The locked branch keeps the normal background, unlike the recruit item.
            bk.spriteName = "icon_beijing";
        }

        //重新加载模型数据
        if (null != go)
        {
            // The three flags below are reset whether or not a model existed, so every new request
            // starts with all three false and the model waits for fresh callbacks.
            GameObject.Destroy(go);
            go = null;
        }
        meshLoaded = false;
        texLoaded = false;
        aniLoaded = false;
        // 加载模型及相关贴图数据
        App.ResourceMgr.GetAsset(config.model + ".prefab", config.model + ".prefab", new ResListener(OnLoadMeshPrefab, string.Empty), false, 0, 0);
        // This throws when the texture name is shorter than 13 characters.
        string textureFile = config.texture.Substring(0, 13);
        // The load key is the first 13 characters plus "_tex", while the requested file is the
        // full texture name plus ".png".
        App.ResourceMgr.GetAsset(config.texture + ".png", textureFile + "_tex", new ResListener(OnLoadTexture, string.Empty), false, 0, 0);

        // 截取字符串获得父目录
        string aniPath = config.model.Substring(0, config.model.LastIndexOf("_"));
        // Everything after the last underscore is dropped: a model name "a_b_c" gives
        // "a_b_ani.prefab". A name with no underscore makes LastIndexOf return -1 and Substring
        // throw.
        App.ResourceMgr.GetAsset(aniPath + "_ani.prefab", aniPath + "_ani.prefab", new ResListener(OnLoadAniPrefab, string.Empty), false, 0, 0);
    }

    /// <summary>
    /// A locked item stops at the toast and sends no message. Only unlocked items reach the frame
    /// through GUIMsgMgr.
    /// </summary>
    private void OnClick()
    {
        // 升级开放 不显示Toast提示
        if(this.Info.IsLock)
        { 
            string text = MultilanguageMgr.GetMutiText("text_187");
            text = text.Replace("{0}", (Info.NeedBuildingLevel + 1).ToString());
            UICommon.ShowToast(text, 0);

            return;
        }
        // The message is built with a name string equal to its type name and carries the same Info
        // object this item holds.
        SoldierUpgradeItemInfoMsg msg = new SoldierUpgradeItemInfoMsg("SoldierUpgradeItemInfoMsg");
        msg.Info = Info;
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
    }

    #region 加载模型资源
    /// <summary>
    /// One flag per asynchronous load. Callbacks set them, InitSoldierUpgradeItem and an inactive
    /// ResReadyNotify clear them.
    /// </summary>
    private bool meshLoaded = false;
    private bool texLoaded = false;
    private bool aniLoaded = false;
    private Object meshObj;
    private Object textureObj;
    private Object aniObj;
    private GameObject go = null;
    private Material material = null;
    /// <summary>
    /// Guards the one-time capture of the name label colours in InitSoldierUpgradeItem.
    /// </summary>
    private bool nameColorSaved = false;
    private Color nameColor;
    private Color nameEffectColor;
    private Color nameGradientTop;
    private Color nameGradientBottom;

    /// <summary>
    /// A null asset is ignored and meshLoaded stays false, so the model is not built until a later
    /// InitSoldierUpgradeItem requests it again.
    /// </summary>
    private void OnLoadMeshPrefab(Object Obj, string param)
    {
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

    /// <summary>
    /// The model is built only after mesh, texture and animation have all loaded. On an inactive
    /// item the flags are cleared instead.
    /// </summary>
    private void ResReadyNotify()
    {
        // activeSelf reads only this object's own active flag, not whether its parents are active.
        if (!this.gameObject.activeSelf)
        {
            meshLoaded = false;
            texLoaded = false;
            aniLoaded = false;
            return;
        }
        SoldierRoot.transform.rotation = Quaternion.Euler(0, 180, 0);

        if (meshLoaded && texLoaded && aniLoaded)
        {
            // The instance sits at the root's local origin with identity rotation, so the root's
            // rotation alone decides which way the model faces.
            go = Object.Instantiate(meshObj) as GameObject;
            go.transform.parent = SoldierRoot.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;

            // The animation from the "_ani" prefab is copied onto the new instance together with
            // the clip name "idle".
            CharacterLoader.CopyAnimation(go, aniObj, "idle");

            Texture texture = textureObj as Texture;
            SkinnedMeshRenderer renderer = go.GetComponentInChildren<SkinnedMeshRenderer>();

            if (null != renderer)
            {
                // Reading renderer.material gives this renderer its own material instance. It is
                // kept in the field so OnDestroy can destroy it.
                material = renderer.material;
                if (Info.IsLock)
                {
                    // 未解锁，则需要变灰
                    material.shader = Shader.Find("Custom/GrayColor");
                    material.mainTexture = texture;
                    // Queue 4000 draws after the transparent geometry.
                    material.renderQueue = 4000;
                }
                else
                {
                    material.shader = Shader.Find("Diffuse");
                    material.mainTexture = texture;
                    material.renderQueue = 4000;
                }

            }

            // This throws if the prefab has no SkinnedMeshRenderer.
            go.GetComponentInChildren<SkinnedMeshRenderer>().gameObject.layer = LayerMask.NameToLayer("GUI");
            // 按配置设置模型显示比例
            config.PBWarriorItemConf model = App.Game.ConfigureMgr.GetWarriorConf(Info.Type);
            Vector3 scale = go.transform.localScale;
            // uiSize multiplies the prefab's own scale, so a prefab scale of 2 with uiSize 0.5
            // ends at 1.
            scale *= model.uiSize;
            go.transform.localScale = scale;
            SoldierRoot.transform.rotation = Quaternion.Euler(0, model.uiDirection, 0);
        }
    }
    #endregion


    void Awake()
    {
        XDataSoldierUpgradeItem dataRef = GetComponent<XDataSoldierUpgradeItem>();
        // Without XDataSoldierUpgradeItem the fields keep whatever values were assigned in the
        // inspector.
        if (null != dataRef)
        {
            enabled = dataRef.enabled;
            BK = dataRef.BK;
            Gold = dataRef.Gold;
            GoldLabel = dataRef.GoldLabel;
            LevelLabel = dataRef.LevelLabel;
            LockedLabel = dataRef.LockedLabel;
            SoldierRoot = dataRef.SoldierRoot;
            nameLabel = dataRef.nameLabel;
            textureUI = dataRef.textureUI;
        }
    }
}
