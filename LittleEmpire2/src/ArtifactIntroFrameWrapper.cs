/*
 * Fills an item intro panel from one PBViewHeroArtifact: icon and name, passive skill text, the
 * compositions the item is part of, one row per star attribute, and up to EffectLabels.Length
 * attribute bonus labels. RefreshUI does all the work in one pass, then RepositionTables runs 0.1s
 * later through ExecuteLater. Awake can replace the inspector references with those of an XData
 * component, so it has to run before any refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.UnityEx;

/// <summary>
/// Intro panel. DescFrame and ComposeFrame heights are set from their base heights on each refresh,
/// and star rows are cleared before new ones are added.
/// </summary>
public class ArtifactIntroFrameWrapper : MonoBehaviour {

    public GameObject IconObj;

    public UILabel SkillDescLabel;

    public UIGrid ComposeGrid;
    public GameObject ComposeItem;
    public GameObject NoCompse;
    public UILabel[] EffectLabels;
    public UITable RightTable;
    public UIWidget DescFrame;

    public GameObject AttObj;
    public UIWidget ComposeFrame;

    public UITable StarFrame;

    /// <summary>
    /// -1 means the base has not been captured yet. The first RefreshUI stores the frame's current
    /// height here, so later refreshes add content to the same base instead of to a height that has
    /// already grown.
    /// </summary>
    private int descBaseHeight = -1;
    private int composeBaseHeight = -1;


    private void RefreshUI(PBViewHeroArtifact view)
    {

        LotteryItem icon = IconObj.GetComponent<LotteryItem>();
        icon.RefreshItemByGid(view.gid, view.level, 0);
        icon.NameText.text = view.GetConfName();

        SkillDescLabel.text =  view.GetConfPassiveSkillInfoString((int)GlobalType.BUILDING100);
        if (descBaseHeight < 0) descBaseHeight = DescFrame.height;
        // The label height is read right after its text is set. For example, a base of 80 and a
        // 40-high label give 120.
        DescFrame.height = descBaseHeight + SkillDescLabel.height;

        // 组装栏
        // 生成新的
        this.ComposeGrid.gameObject.RemoveAllChildren();
        List<PBHeroArtifactConf> listArtifacts = App.Game.ConfigureMgr.QueryHeroArtifactConfByArtifact(view.gid);
        // The base is captured before either branch, so the empty branch can put the frame back to
        // it.
        if (composeBaseHeight < 0) composeBaseHeight = this.ComposeFrame.height;
        if (listArtifacts.Count > 0)
        {
            foreach (PBHeroArtifactConf conf in listArtifacts)
            {
                GameObject obj = NGUITools.AddChild(this.ComposeGrid.gameObject, this.ComposeItem);
                obj.SetActive(true);
                ArtifactComposeEffectItem item = obj.GetComponent<ArtifactComposeEffectItem>();
                item.SetData(conf);
            }

            // Example: 2 entries with a cellHeight of 50 set the height to the base height plus 104.
            this.ComposeFrame.height = composeBaseHeight + (int)this.ComposeGrid.cellHeight * this.ComposeGrid.transform.childCount + 4;
            this.NoCompse.SetActive(false);
        }
        else
        {
            // With no entries the frame shrinks back to its base height, so a previous item's
            // entries don't leave it tall.
            this.ComposeFrame.height = composeBaseHeight;
            this.NoCompse.SetActive(true);
        }
        this.ComposeGrid.repositionNow = true;

        this.StarFrame.gameObject.RemoveChildrenWithComponent<ArtifactStarAttribute>(false);

        // Star rows are built only when starLevel is above zero. At zero stars, StarFrame is left
        // without rows after the clear above.
        if (view.starLevel > 0)
        {
            int suitStars = PBViewHeroArtifactExtension.GetSuit(view);
            // Each value in starAttribute is used as a key for a star attribute config. The loop
            // position i is passed as the row index.
            for (int i = 0; i < view.starAttribute.Count; i++)
            {
                int star = view.starAttribute[i];
                config.PBArtifactStarAttributeConf confStarAttr = App.Game.ConfigureMgr.GetArtifactStarAttr(star);
                GameObject obj = NGUITools.AddChild(this.StarFrame.gameObject, this.AttObj);
                obj.SetActive(true);
                ArtifactStarAttribute starAttr = obj.GetComponent<ArtifactStarAttribute>();
                // The last flag is true for every row when the item has any suit.
                starAttr.InitData(confStarAttr, i, suitStars != 0);
            }
        }

           // The timer is set before the attribute labels below are filled, but those labels are
           // filled synchronously, so they are done before the delayed reposition runs.
           TimingExtension.ExecuteLater(this,RepositionTables,0.1f);
        // 显示属性带加成后的数字显示
        List<PBArtifactAttrConf> listAttConf = PBViewHeroArtifactExtension.GetConfArtifactAttr(view);
        // Only as many labels as both arrays allow get filled. Extra attributes are dropped.
        for (int i = 0; i < Mathf.Min(EffectLabels.Length,listAttConf.Count); i++)
        {
            config.PBArtifactAttrConf conf = listAttConf[i];
            config.PBAttributeConf confAttr = App.Game.ConfigureMgr.GetAttributeConf(conf.attrType);
            // When an attribute type has no config, its label is skipped and keeps the text and
            // active state from an earlier refresh. The clearing loop below starts after the
            // attribute count, so it doesn't reach that label.
            if (confAttr == null)
                continue;

            string name = MultilanguageMgr.GetMutiText(confAttr.nameId);

            EffectLabels[i].text = name;
            string label = name;
            EffectLabels[i].gameObject.SetActive(true);
            // The final text is the name, " +", then the raw extra value. For example, extra 15
            // shows as the name followed by " +15".
            EffectLabels[i].text = label + " +" + conf.extra;
        }

        // 清除空缺的
        for (int i = listAttConf.Count; i < EffectLabels.Length; i++)
        {
            // Labels beyond the attribute count are blanked and hidden. For example, 4 labels and
            // 2 attributes clear indexes 2 and 3. When there are more attributes than labels, this
            // loop does not run.
            EffectLabels[i].text = string.Empty;
            EffectLabels[i].gameObject.SetActive(false);
        }
    }




    private void Awake()
    {
        XDataArtifactIntroFrameWrapper component = this.GetComponent<XDataArtifactIntroFrameWrapper>();
        // Only plain references are copied. No component is added on the referenced objects.
        if (component != null)
        {
            this.enabled = component.enabled;
            this.IconObj = component.IconObj;
            this.SkillDescLabel = component.SkillDescLabel;
            this.ComposeGrid = component.ComposeGrid;
            this.ComposeItem = component.ComposeItem;
            this.NoCompse = component.NoCompse;
            this.EffectLabels = component.EffectLabels;
            this.RightTable = component.RightTable;
            this.DescFrame = component.DescFrame;
            this.AttObj = component.AttObj;
            this.ComposeFrame = component.ComposeFrame;
            this.StarFrame = component.StarFrame;
        }
    }
    private  void RepositionTables()
    {
        // StarFrame is repositioned in the same call as RightTable.
        this.StarFrame.repositionNow = true;
        this.RightTable.repositionNow = true;
    }
}
