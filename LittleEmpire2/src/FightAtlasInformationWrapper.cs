/*
 * Shows one formation's detail panel: its fragment progress toward synthesis, its upgrade material
 * and gold cost, and the bonus attributes it grants. Assigning FormationConf runs Refresh, which
 * reads the item data system, recomputes the synthesis and upgrade flags, and rebuilds the
 * attribute and hero tables. The button handlers set up in Start test those flags before sending
 * the synthesis or enhance request, and refresh the panel again when the request succeeds. Bonus
 * values come from each hero listed in the config's heroPos pairs, scaled by a factor based on how
 * many of those heroes are unavailable.
 */
using UnityEngine;
using System.Collections.Generic;

using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;

public class FightAtlasInformationWrapper : MonoBehaviour
{
    public UILabel LabFormationName;
    public UILabel LabLevel;
    public UIProgressBar SliderCtl;
    public UILabel LabProgress;
    public UILabel LabCost;
    public GameObject GoIcon;
    public GameObject GoIconFrag;
    public GameObject GoIconUp;
    public UITable TabCtl;
    public UITable TabFormationAttrCtl;
    public UITable TabFormationHeroCtl;
    /// <summary>
    /// Cloned once per attribute type in RefreshFormationAttr.
    /// </summary>
    public GameObject GoPrefabFormationAttr;
    /// <summary>
    /// Cloned once per heroPos pair in RefreshForamtionHeroAttr.
    /// </summary>
    public GameObject GoPrefabForamtionHero;
    public UIButton BtnSynthesis;
    public UIButton BtnUpgrade;
    public GameObject GoUpgrade;
    public GameObject GoEffectSynthesis;
    public UILabel LabTip;

    private config.PBFormationConf mFormationConf;
    /// <summary>
    /// The setter calls Refresh, so every assignment redraws the whole panel at once; the data
    /// systems must already be loaded when it is set.
    /// </summary>
    public config.PBFormationConf FormationConf { get { return mFormationConf; } set { mFormationConf = value; Refresh(); } }
    /// <summary>
    /// Set by Refresh from the item data system and may be null; a null view is treated as level 0
    /// in Refresh and as level 1 in the hero and bonus lookups.
    /// </summary>
    public view.PBViewUserFormation FormationView { get; set; }
    public view.PBViewUserFormationFragment FormationFragView { get; set; }
    public view.PBViewUserFormationMaterials FormationMaterialView { get; set; }
    /// <summary>
    /// Both flags are recomputed on each Refresh and only read by the button handlers.
    /// </summary>
    public bool IsSynthesisEnable { get; set; }
    public bool IsUpgradeEnable { get; set; }

    /// <summary>
    /// When an XDataFightAtlasInformationWrapper sits on the same object, its enabled state and all
    /// its UI references replace the ones on this component.
    /// </summary>
    void Awake()
    {
        XDataFightAtlasInformationWrapper comp = GetComponent<XDataFightAtlasInformationWrapper>();
        if (comp != null)
        {
            this.enabled = comp.enabled;
            this.LabFormationName = comp.LabFormationName;
            this.LabLevel = comp.LabLevel;
            this.SliderCtl = comp.SliderCtl;
            this.LabProgress = comp.LabProgress;
            this.LabCost = comp.LabCost;
            this.GoIcon = comp.GoIcon;
            this.GoIconFrag = comp.GoIconFrag;
            this.GoIconUp = comp.GoIconUp;
            this.TabCtl = comp.TabCtl;
            this.TabFormationAttrCtl = comp.TabFormationAttrCtl;
            this.TabFormationHeroCtl = comp.TabFormationHeroCtl;
            this.GoPrefabFormationAttr = comp.GoPrefabFormationAttr;
            this.GoPrefabForamtionHero = comp.GoPrefabForamtionHero;
            this.BtnSynthesis = comp.BtnSynthesis;
            this.BtnUpgrade = comp.BtnUpgrade;
            this.GoUpgrade = comp.GoUpgrade;
            this.GoEffectSynthesis = comp.GoEffectSynthesis;
            this.LabTip = comp.LabTip;
        }
    }

    void Start()
    {   
        // Both handlers read FormationConf, so a formation must be assigned before either button
        // is clicked.
        UIEventListener.Get(BtnSynthesis.gameObject).onClick = (GameObject go) =>
        {
            if (IsSynthesisEnable)
            {
                LittleEmpire2.GameLogic.HttpMsgSender.Http_HeroManagemnet_Sender.SendPBFormationSynthesisMessage(FormationConf.gid, (msgReq, msgRsp) =>
                {
                    // The fragment config is looked up by the formation gid plus 1000000 (gid 5
                    // gives 1000005), the same key Refresh uses.
                    config.PBFormationFragmentConf conf = App.Game.ConfigureMgr.GetFormationFragmentConf(FormationConf.gid + 1000000);
                    string strText = string.Format(MultilanguageMgr.GetMutiText("text_693"), conf.needNum, MultilanguageMgr.GetMutiText(conf.nameId));
                    UICommon.ShowToast(strText, 0f);
                    Refresh();
                }, (errReq, errRsp) =>
                {

                });                                
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1047"), 0f);
            }

        };

        UIEventListener.Get(BtnUpgrade.gameObject).onClick = (GameObject go) =>
        {
            // With no formation view the level is 0, so the cost of levelConf[0] is checked.
            int level = (FormationView == null) ? 0 : FormationView.level;
            DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // Gold is checked before IsUpgradeEnable, so a player short of gold gets the shop's
            // gold handling even when the upgrade would be blocked anyway.
            if (FormationConf.levelConf[level].needGold > userSys.ViewUser.gold)
            {
                ShopFrame.Instance.DealInsufficientGold();
                return;
            }
            else
            {
                if (IsUpgradeEnable)
                {
                    LittleEmpire2.GameLogic.HttpMsgSender.Http_HeroManagemnet_Sender.SendPBFormationEnhanceMessage(FormationConf.gid, (msgReq, msgRsp) =>
                    {                        
                        Refresh();
                        // The effect plays only after a successful enhance response, after the
                        // panel has been refreshed.
                        GoEffectSynthesis.EnableParticleEffect("GUI");
                    }, (errReq, errRsp) =>
                    {

                    });                    
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2564"), 0f);
                }
            }
        };
    }

    private void Init(config.PBFormationConf conf)
    {        
        FormationConf = conf;
        
    }

    private void Refresh()
    {
        DataSysItem itemSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem;
        FormationView = itemSys.GetFormation(FormationConf.gid);
        FormationMaterialView = itemSys.GetFormationMaterial(FormationConf.gid);
        FormationFragView = itemSys.GetFormationFragment(FormationConf.gid);
        config.PBFormationFragmentConf confFrag = App.Game.ConfigureMgr.GetFormationFragmentConf(FormationConf.gid + 1000000);
        int graspNum = (FormationMaterialView == null) ? 0 : FormationMaterialView.count;
        int fragNum = (FormationFragView == null) ? 0 : FormationFragView.count;
        int level = (FormationView == null) ? 0 : FormationView.level;
        IsSynthesisEnable = (fragNum >= confFrag.needNum) ? true : false;
        // Upgrade is blocked at the last index of levelConf (the top level) or when no material is
        // held; with 3 level entries, level 2 blocks it.
        IsUpgradeEnable = (level == FormationConf.levelConf.Count - 1 || graspNum == 0) ? false : true;

        // Slider
        SliderCtl.value = (float)fragNum / (float)confFrag.needNum;

        // Progress Label;
        LabProgress.text = string.Format("{0}/{1}", fragNum, confFrag.needNum);

        GoIcon.GetComponent<LotteryItem>().RefreshItemByGid(FormationConf.gid, FormationConf.quality, graspNum, -1);
        GoIconFrag.GetComponent<LotteryItem>().RefreshItemByGid(confFrag.gid, FormationConf.quality, fragNum, -1);
        GoIconUp.GetComponent<LotteryItem>().RefreshItemByGid(FormationConf.gid, FormationConf.quality, graspNum, -1);
        // At the top level only the material count is shown; below it the count is shown against
        // the next level's needCount.
        if (level == FormationConf.levelConf.Count - 1)
        {
            GoIconUp.GetComponent<LotteryItem>().NumText.text = graspNum.ToString();
        }
        else
        {
            GoIconUp.GetComponent<LotteryItem>().NumText.text = string.Format("{0}/{1}", graspNum, FormationConf.levelConf[level].needCount);
        }
        // Red means fewer materials are held than levelConf[level].needCount asks for.
        if (graspNum < FormationConf.levelConf[level].needCount)
        {
            GoIconUp.GetComponent<LotteryItem>().NumText.color = Color.red;
        }
        else
        {
            GoIconUp.GetComponent<LotteryItem>().NumText.color = Color.green;
        }

        LabFormationName.text = MultilanguageMgr.GetMutiText(FormationConf.nameId);
        LabFormationName.color = UIUtils.GetTextColorByHeroQuality(FormationConf.quality);
        // Level 0 means the formation is not owned yet, so no level text is shown.
        LabLevel.text = (level == 0) ? string.Empty : "Lv." + level;
        LabCost.text = FormationConf.levelConf[level].needGold.ToString();
        

        // An unowned formation always shows the button with the text_2476 label; an owned one
        // hides the button and its group at the top level.
        if (level == 0)
        {
            GoUpgrade.SetActive(true);
            BtnUpgrade.gameObject.SetActive(true);
            BtnUpgrade.gameObject.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_2476");
        }
        else
        {
            bool enable = (level == FormationConf.levelConf.Count - 1) ? false : true;
            GoUpgrade.SetActive(enable);
            BtnUpgrade.gameObject.SetActive(enable);
            if (BtnUpgrade.gameObject.activeSelf)
            {
                BtnUpgrade.gameObject.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_325");
            }
        }

        // The icon turns gray only when upgrade is blocked by a lack of material, not at the top
        // level.
        GoIconUp.GetComponent<LotteryItem>().Icon.SetSpriteInGray(!IsUpgradeEnable && !(level == FormationConf.levelConf.Count - 1));
        // At the top level IsUpgradeEnable is always false, so the tip shows exactly when the top
        // level is reached.
        LabTip.gameObject.SetActive(!IsUpgradeEnable && level == FormationConf.levelConf.Count - 1);
        // Formation Attribute Label
        RefreshFormationAttr(FormationConf.levelConf[(level == 0) ? 1 : level].attrConfs);

        // Foramtion Hero AttributeLabel
        RefreshForamtionHeroAttr();

        // The outer table is repositioned on the next frame, after both inner tables were rebuilt
        // and repositioned in this call.
        TimingExtension.ExecuteNextFrame(this, () => { TabCtl.Reposition(); });
    }    

    /// <summary>
    /// Adds up one bonus per attribute type from the heroes in heroPos, where attrConfs[i] pairs
    /// with the hero gid at heroPos[i * 2 + 1], then draws one item per type.
    /// </summary>
    private void RefreshFormationAttr(List<config.PBFormationAttrConf> attrConfs)
    {
        // Remove All Children
        TabFormationAttrCtl.gameObject.RemoveAllChildren();

        DataSysUser userSys = App.Game.DataSysMgr.DataSysUser;
        Dictionary<string, config.PBFormationAttrConf> attrConfDict = new Dictionary<string, config.PBFormationAttrConf>();
        Dictionary<string, int> attrValues = new Dictionary<string, int>();
        for (int i = 0; i < attrConfs.Count; i++ )
        {
            
            view.PBViewHero viewHero = userSys.GetViewHeroByGid(FormationConf.heroPos[i * 2 + 1]);
            if (viewHero != null)
            {
                // 根据config中给出的提升百分比来计算出阵容的增益
                int value = GameLogicUtil.GetHeroAbilityValueByType(viewHero, attrConfs[i].attrType);
                config.PBFormationAttrConf extraConf = GetHeroExtraConf(viewHero.gid);
                // For a hero value of 1000, percent 500 and extra 0, this gives 1000 * 500 / 10000
                // + 0 = 50.
                int extraValue = (extraConf != null) ? (int)(value * extraConf.percent / 10000 + extraConf.extra) : 0;
                Debug.Log("---> gid   :" + viewHero.gid);
                Debug.Log("---> type  :" + attrConfs[i].attrType);
                Debug.Log("---> value :" + extraValue);
                Debug.Log("---> viewHero.formationGid : " + viewHero.formationGid);
                Debug.Log("---> viewHero.isInFormation: " + viewHero.isInFormation);
                config.PBFormationAttrConf newAttrConf = new config.PBFormationAttrConf();
                newAttrConf.attrType = attrConfs[i].attrType;
                newAttrConf.extra = extraValue;
                // Several heroes can share an attribute type, so their values are summed under one
                // key.
                if (attrValues.ContainsKey(attrConfs[i].attrType))
                {
                    attrValues[attrConfs[i].attrType] += extraValue;
                }
                else
                {
                    attrValues.Add(attrConfs[i].attrType, extraValue);
                }
                // 如果是自己正在查看的英雄, 则判断该英雄是否在阵容中, 如果不在阵容中不计中阵容加成的情况        
                if (!GameLogicUtil.IsHeroInFormation(HeroInformationFrame.Hero, viewHero.gid, FormationConf.gid))
                {
                    attrValues[attrConfs[i].attrType] = 0;
                }                
            }
            else
            {
                if (attrValues.ContainsKey(attrConfs[i].attrType))
                {     
           
                    attrValues[attrConfs[i].attrType] = (attrValues[attrConfs[i].attrType]);
                }
                else
                {
                    // A missing hero still creates the type with 0, so every attribute type gets
                    // an item.
                    attrValues.Add(attrConfs[i].attrType, 0);
                }
            }            
        }

        foreach (var item in attrValues)
        {
            GameObject goItem = Instantiate(GoPrefabFormationAttr) as GameObject;
            XDataAttributeConfItem comp = goItem.GetComponent<XDataAttributeConfItem>();
            comp.gameObject.SetActive(true);
            config.PBFormationAttrConf extraConf = new config.PBFormationAttrConf();
            extraConf.attrType = item.Key;
            // The total is scaled by 1 minus GetExtraFactor; a total of 200 with a factor of 0.3
            // shows 140.
            extraConf.extra = (item.Value == 0) ? 0 : (float)(item.Value - (item.Value * GetExtraFactor()));
            comp.GetComponent<AttributeConfItem>().FormationAttrConf = extraConf;                        
            comp.gameObject.AddToParent(TabFormationAttrCtl.gameObject, true);
            Debug.Log("---> key   :" + item.Key);
            Debug.Log("---> value :" + item.Value);
            Debug.Log("---> extra :" + extraConf.extra);
        }

        TabFormationAttrCtl.Reposition();
    }

    private void RefreshForamtionHeroAttr()
    {
        // Item i / 2 of attrConfs goes with the hero gid at heroPos[i + 1], and Pos numbers the
        // heroes from 1.
        int level = (FormationView == null) ? 1 : FormationView.level;
        int pos = 1;
        // Remove All Children
        TabFormationHeroCtl.gameObject.RemoveAllChildren();
        for (int i = 0; i < FormationConf.heroPos.Count; i += 2)
        {
            GameObject goItem = Instantiate(GoPrefabForamtionHero) as GameObject;
            XDataFormationHeroAttrItem comp = goItem.GetComponent<XDataFormationHeroAttrItem>();

            comp.gameObject.SetActive(true);
            comp.GetComponent<FormationHeroAttrItem>().Index = i;
            comp.GetComponent<FormationHeroAttrItem>().Pos = pos;
            comp.GetComponent<FormationHeroAttrItem>().HeroGid = FormationConf.heroPos[i + 1];
            comp.GetComponent<FormationHeroAttrItem>().HeroView = HeroInformationFrame.Hero;
            comp.GetComponent<FormationHeroAttrItem>().FormationConf = FormationConf;
            comp.GetComponent<FormationHeroAttrItem>().FormationAttrConf = FormationConf.levelConf[level].attrConfs[i / 2];

            comp.gameObject.AddToParent(TabFormationHeroCtl.gameObject, true);
            pos++;
        }
        TabFormationHeroCtl.Reposition();
    }

    /// <summary>
    /// Returns the level's attribute config for the heroPos pair holding heroGid, or null when the
    /// gid is not listed.
    /// </summary>
    private config.PBFormationAttrConf GetHeroExtraConf(int heroGid)
    {
        int level = (FormationView == null) ? 1 : FormationView.level;
        for (int i = 0; i <FormationConf.heroPos.Count; i+=2)
        {
            if (FormationConf.heroPos[i + 1] == heroGid)
            {
                return FormationConf.levelConf[level].attrConfs[i / 2];
            }
        }
        return null;
    }

    /// <summary>
    /// Counts the listed heroes that are missing, in battle, or not in a formation, and returns 0.3
    /// for each of them.
    /// </summary>
    private double GetExtraFactor()
    {
        DataSysUser userSys = App.Game.DataSysMgr.DataSysUser;
        int count = 0;
        for (int i = 0; i < FormationConf.heroPos.Count; i += 2)
        {
            view.PBViewHero viewHero = userSys.GetViewHeroByGid(FormationConf.heroPos[i + 1]);
            if (viewHero == null || (viewHero != null && viewHero.IsInBattleState() || (viewHero != null && !viewHero.isInFormation)))
            {
                count++;
            }
        }
        Debug.Log("--> factor " + count);
        // One hero gives 0.3 and three give 0.9; four give 1.2, which is over 1, so 0 is returned.
        return (count * 0.3) > 1 ? 0 : (count * 0.3);
    }
}
