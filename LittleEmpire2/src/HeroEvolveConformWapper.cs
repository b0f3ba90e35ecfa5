/*
 * Fills an evolve confirmation panel for one hero and shows that hero's 3D model in it.
 * InitHeroInfoUI looks up the hero by HeroEvolveConformFrame.HeroID and removes any previous
 * model. It then starts asynchronous mesh and texture loads and writes stat, name and new-skill
 * labels through SetHeroAttr. Each load callback stores its asset and calls ResReadyNotify, which
 * builds the model once both mesh and texture are in. The material copies made while building are
 * kept so OnDestroy can free them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using config;
using LittleEmpire2.GameLogic.LogicObjs;
using view;
using VALRORIO;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using LittleEmpire2;
public class HeroEvolveConformWapper : MonoBehaviour
{
    public UILabel Atk;
    public UILabel Atk2;
    private PBViewHero CurHero;
    public UILabel Def;
    public UILabel Def2;
    public UILabel Fq;
    public UILabel Fq2;
    public GameObject HeroRoot;
    public UILabel Hp;
    public UILabel Hp2;
    public UILabel Mk;
    public UILabel Mk2;
    public UILabel Name;
    public UILabel NameAfter;
    public UILabel[] Names;
    public UILabel[] OpenSkillNames;
    public UILabel[] OpenUpgrades;
    public UILabel newSkillHeroName;
    public UILabel newSkillUpgrade;
    public UILabel newSkillDesc;
    public UISprite newSkillIcon;

    public UILabel AddSkillPoint;
    public GameObject GoEffect;
    private long HeroId;
    private bool aniLoaded;
    private UnityEngine.Object aniObj;
    private GameObject go;
    private List<Material> materials = new List<Material>();
    private bool meshLoaded;
    private UnityEngine.Object meshObj;
    private bool texLoaded;
    private UnityEngine.Object textureObj;

    private void Awake()
    {
        // When a sibling XDataHeroEvolveConformWapper exists, its enabled state and every UI
        // reference are copied onto this component, overriding whatever was assigned here.
        XDataHeroEvolveConformWapper component = base.GetComponent<XDataHeroEvolveConformWapper>();
        if (component != null)
        {
            base.enabled = component.enabled;
            this.Atk = component.Atk;
            this.Atk2 = component.Atk2;
            this.Def = component.Def;
            this.Def2 = component.Def2;
            this.Fq = component.Fq;
            this.Fq2 = component.Fq2;
            this.HeroRoot = component.HeroRoot;
            this.Hp = component.Hp;
            this.Hp2 = component.Hp2;
            this.Mk = component.Mk;
            this.Mk2 = component.Mk2;
            this.Name = component.Name;
            this.NameAfter = component.NameAfter;
            this.Names = component.Names;
            this.OpenSkillNames = component.OpenSkillNames;
            this.OpenUpgrades = component.OpenUpgrades;
            this.newSkillHeroName = component.newSkillHeroName;
            this.newSkillUpgrade = component.newSkillUpgrade;
            this.newSkillDesc = component.newSkillDesc;
            this.newSkillIcon = component.newSkillIcon;
            this.AddSkillPoint = component.AddSkillPoint;
            this.GoEffect = component.GoEffect;
        }
    }

    private void OnDestroy()
    {
        // These are the per-renderer material instances created in ResReadyNotify, destroyed here
        // because they belong to this component.
        foreach (Material material in materials)
        {
            UnityEngine.Object.Destroy(material);
        }
        materials.Clear();
    }

    private void InitHeroInfoUI()
    {
        DataSysWarrior warriorSys = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR);
        this.CurHero = warriorSys.GetHero(HeroEvolveConformFrame.HeroID);
        this.DestroyModel();
        PBWarriorItemConf info = App.Game.ConfigureMgr.GetWarriorConf(this.CurHero.gid);
        string modelName = info.GetModel();
        string textureName = info.GetTexture();
        // The main character ignores the configured model and texture and uses the male set when
        // GetSex() returns 0, the female set otherwise.
        if (this.CurHero.IsMainCharacter())
        {
            if (this.CurHero.GetSex() == 0)
            {
                modelName = GlobalTypeExtension.UserMaleModelName;
                textureName = GlobalTypeExtension.UserMaleTextureName;
            }
            else
            {
                modelName = GlobalTypeExtension.UserFemaleMaleModelName;
                textureName = GlobalTypeExtension.UserFemaleTextureName;
            }
        }
        App.ResourceMgr.GetAsset(modelName + ".prefab", modelName + ".prefab", new ResListener(this.OnLoadMeshPrefab, string.Empty), false, 0, 0);
        // The texture's bundle key always comes from the first 13 characters of the configured
        // texture, even when textureName was swapped for the main character above.
        string textureBundleKey = info.texture.Substring(0, 13);
        App.ResourceMgr.GetAsset(textureName + ".png", textureBundleKey + "_tex", new ResListener(this.OnLoadTexture, string.Empty), false, 0, 0);
        this.SetHeroAttr(this.CurHero);
        // The particle effect is switched on half a second after setup rather than at once.
        this.ExecuteLater(delegate
        {
            GoEffect.EnableParticleEffect("GUI");
        },0.5f);
    }

    /// <summary>
    /// Scans every entry and returns the value of the last one whose type matches, truncated to
    /// int. It returns 0 when no entry matches or the array is empty.
    /// </summary>
    private int GetValue(AbilityType Type, Ability[] Abi)
    {
        float value = 0f;
        for (int i = 0; i < Abi.Length; i++)
        {
            if (Type == Abi[i].type)
            {
                value = Abi[i].value;
            }
        }
        return (int)value;
    }

    /// <summary>
    /// Hero.upgrade must be at least 1, since upgrade - 1 indexes the base stat arrays.
    /// </summary>
    private void SetHeroAttr(PBViewHero Hero)
    {
        Warrior warrior = GameLogicUtil.CreateWarrior(Hero);
        Ability[] abilities = warrior.Abilities;
        int previousGrade = Hero.upgrade - 1;
        PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
        // The added skill points are read for the previous grade, upgrade - 1.
        AddSkillPoint.text = string.Format(MultilanguageMgr.GetMutiText("text_1068"), warriorConf.GetEvolveSkillPoint(Hero.upgrade - 1).ToString());
        int hp = warriorConf.baseHp[previousGrade];
        int attack = warriorConf.baseAttack[previousGrade];
        int phMagicArmor = warriorConf.basePhysicalArmor[previousGrade];
        int ap = warriorConf.baseAp[previousGrade];
        int magicArmor = warriorConf.baseMagicArmor[previousGrade];

        // The name before evolving gets a " + n" suffix only when the previous grade is above
        // zero. For example, upgrade 1 shows the bare name here and "name + 1" after.
        Name.text = Hero.GetName() + (previousGrade != 0 ? (" + " + previousGrade) : string.Empty);
        Name.color = UIUtils.GetTextColorByHeroQuality(warriorConf.GetQuality());
        NameAfter.text = Hero.GetName() + " + " + Hero.upgrade;
        NameAfter.color = UIUtils.GetTextColorByHeroQuality(warriorConf.GetQuality());
        warriorConf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
        int nowHp = warriorConf.baseHp[Hero.upgrade];
        int nowAttack = warriorConf.baseAttack[Hero.upgrade];
        int nowPhMagicArmor = warriorConf.basePhysicalArmor[Hero.upgrade];
        int nowAp = warriorConf.baseAp[Hero.upgrade];
        int nowMagicArmor = warriorConf.baseMagicArmor[Hero.upgrade];
        // The "2" labels show the hero's current ability totals, which already include the new
        // grade.
        Hp2.text = GetValue(AbilityType.hp, abilities).ToString();
        Atk2.text = GetValue(AbilityType.attack, abilities).ToString();
        Def2.text = GetValue(AbilityType.physicalArmor, abilities).ToString();
        Fq2.text = GetValue(AbilityType.ap, abilities).ToString();
        Mk2.text = GetValue(AbilityType.magicArmor, abilities).ToString();
        // Each "before" value subtracts the base-stat gain between the previous and current grade
        // from the current total. Example: a current total of 1200 with baseHp 500 now and 420
        // before gives 1200 - 80 = 1120.
        Hp.text = ((int.Parse(Hp2.text)) - (nowHp - hp)).ToString();
        Atk.text = ((int.Parse(Atk2.text)) - (nowAttack - attack)).ToString();
        Def.text = ((int.Parse(Def2.text)) - (nowPhMagicArmor - phMagicArmor)).ToString();
        Fq.text = ((int.Parse(Fq2.text)) - (nowAp - ap)).ToString();
        Mk.text = ((int.Parse(Mk2.text)) - (nowMagicArmor - magicArmor)).ToString();

        bool isNewSkillShow = false;
        PBHeroSkillConf heroSkillConf = App.Game.ConfigureMgr.GetHeroSkillConf(Hero.gid);
        // skillinfo is read as triples: entry j is the skill id and entry j + 2 is the upgrade
        // level where it unlocks. The first triple matching the current upgrade wins.
        for (int j = 0; j < heroSkillConf.skillinfo.Count; j += 3)
        {
            if (Hero.upgrade == heroSkillConf.skillinfo[j + 2])
            {
                newSkillHeroName.text = Hero.GetName();
                newSkillUpgrade.text = UIUtils.GetHeroGradePostfix(heroSkillConf.skillinfo[j + 2]);
                // For the main character the skill icon and skill-point label are hidden and a
                // fixed text is shown instead of a skill name.
                if (Hero.IsMainCharacter())
                {
                    newSkillIcon.gameObject.SetActive(false);
                    AddSkillPoint.gameObject.SetActive(false);
                    newSkillDesc.text = MultilanguageMgr.GetMutiText("text_1554");
                }
                else
                {
                    PBSkillConf skillConf = App.Game.ConfigureMgr.GetSkillConf(heroSkillConf.skillinfo[j]);
                    newSkillDesc.text = string.Format(MultilanguageMgr.GetMutiText("text_1582"), MultilanguageMgr.GetMutiText(skillConf.nameId));
                    newSkillIcon.spriteName = skillConf.icon;
                }
                isNewSkillShow = true;
                break;
            }
        }
        // With no skill unlocking at this grade, the panel instead describes the intensify entry
        // for the current upgrade and hides the icon.
        if (!isNewSkillShow)
        {
            newSkillHeroName.text = Hero.GetName();
            newSkillUpgrade.text = UIUtils.GetHeroGradePostfix(Hero.upgrade);
            newSkillDesc.text = string.Format(MultilanguageMgr.GetMutiText("text_991"), MultilanguageMgr.GetMutiText(warriorConf.intensifyId[Hero.upgrade]));
            newSkillIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Resetting only happens when a model instance exists. Loaded assets and flags from a load
    /// that never produced a model are left as they were.
    /// </summary>
    private void DestroyModel()
    {
        if (this.go != null)
        {
            UnityEngine.Object.Destroy(this.go);
            this.go = null;
            this.meshObj = null;
            this.textureObj = null;
            this.aniObj = null;
            this.meshLoaded = false;
            this.texLoaded = false;
            this.aniLoaded = false;
        }
    }

    /// <summary>
    /// A null asset is ignored, so its flag stays false and the model is never built from this
    /// load.
    /// </summary>
    private void OnLoadMeshPrefab(UnityEngine.Object Obj, string param)
    {
        if (null == Obj)
        {
            return;
        }
        this.meshObj = Obj;
        this.meshLoaded = true;
        this.ResReadyNotify();
    }

    private void OnLoadAniPrefab(UnityEngine.Object Obj, string param)
    {
        if (null == Obj)
        {
            return;
        }
        this.aniObj = Obj;
        this.aniLoaded = true;
        this.ResReadyNotify();
    }

    private void OnLoadTexture(UnityEngine.Object Obj, string param)
    {
        if (null == Obj)
        {
            return;
        }
        this.textureObj = Obj;
        this.texLoaded = true;
        this.ResReadyNotify();
    }

    /// <summary>
    /// Called after every successful load, so the build below runs on whichever callback completes
    /// the mesh-and-texture pair. The animation asset is not required.
    /// </summary>
    private void ResReadyNotify()
    {
        // If the panel is inactive when a load finishes, all ready flags are cleared. A later
        // callback then cannot build the model from earlier loads.
        if (!base.gameObject.activeSelf)
        {
            this.meshLoaded = false;
            this.texLoaded = false;
            this.aniLoaded = false;
        }
        else
        {
            // A default facing of 180 degrees is applied first. It is replaced by the configured
            // uiDirection once the model exists.
            this.HeroRoot.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            if (this.meshLoaded && this.texLoaded)
            {
                this.go = UnityEngine.Object.Instantiate(this.meshObj) as GameObject;
                this.go.transform.parent = this.HeroRoot.transform;
                this.go.transform.localPosition = Vector3.zero;
                this.go.transform.localRotation = Quaternion.identity;
                Vector3 localScale = this.go.transform.localScale;
                // Two hero gids get special sizing. 20000009 scales by its configured uiSize,
                // times 0.9 on x and y and 0.8 on z. 20000005 is forced to a uniform 250.
                if (this.CurHero.gid == 20000009)
                {
                    PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(this.CurHero.gid);
                    this.go.transform.localScale = new Vector3(localScale.x * warriorConf.uiSize * 0.9f, localScale.y * warriorConf.uiSize * 0.9f, localScale.z * warriorConf.uiSize * 0.8f);
                }
                else if (this.CurHero.gid == 20000005)
                {
                    this.go.transform.localScale = new Vector3(250f, 250f, 250f);
                }
                Texture mainTexture = this.textureObj as Texture;
                foreach (SkinnedMeshRenderer render in this.go.GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    render.gameObject.layer = LayerMask.NameToLayer("GUI");
                    // Reading render.material gives this renderer its own material copy, which is
                    // why each one is recorded for destruction in OnDestroy.
                    Material material = render.material;

                    material.shader = Shader.Find("Legacy Shaders/Self-Illumin/Diffuse");
                    material.color = new Color(0.6f, 0.6f, 0.6f, 1f);
                    // A render queue of 4000 draws the model after the standard opaque and
                    // transparent queues.
                    material.renderQueue = 4000;
                    
                    material.mainTexture = mainTexture;
                    materials.Add(material);
                }
                PBWarriorItemConf warrior = App.Game.ConfigureMgr.GetWarriorConf(this.CurHero.gid);
                this.HeroRoot.transform.rotation = Quaternion.Euler(0f, warrior.uiDirection, 0f);
                // A hero whose third skill is XiaoXiaoLargenSkillGid with a level other than -1 is
                // shrunk by a further 0.8 on top of any scale set above.
                if ((CurHero != null) && (CurHero.skill3Gid == DataSysWarrior.XiaoXiaoLargenSkillGid) && (CurHero.skill3Level != -1))
                {
                    go.transform.localScale *= 0.8f;
                }
                LogicObjFactory.SuitWarriorEffect(go, warrior.effectDetailList);
                go.AddComponent<RenderQueueController>();
                // The whole model hierarchy is moved to the GUI layer, including children that
                // have no skinned renderer.
                this.go.SetLayerRecursively(LayerMask.NameToLayer("GUI"));
                // The "play" state starts at once, and PlayAniQueued is given "idle" with a 1.5
                // second argument.
                this.go.GetComponent<Animator>().Play("play");
                PlayAniQueued queued = this.go.AddComponent<PlayAniQueued>();
                queued.Launch("idle", 1.5f);
            }
        }
    }

    /// <summary>
    /// Horizontal drag turns the model about the world up axis, opposite to the drag's x direction.
    /// Nothing happens before the model exists.
    /// </summary>
    private void Drag(Vector2 delta)
    {
        if (null != this.go)
        {
            this.go.transform.Rotate(Vector3.up, -delta.x);
        }
    }

    /// <summary>
    /// Does nothing until the model has been built. The model is expected to carry an Animator.
    /// </summary>
    private void PlayAnimation(string Anim)
    {
        if (null != this.go)
        {
            Animator component = this.go.GetComponent<Animator>();
            component.Play(Anim);
        }
    }
}
