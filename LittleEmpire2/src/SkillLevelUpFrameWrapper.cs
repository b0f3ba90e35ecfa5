/*
 * Shows a skill's current and next level side by side, the skill stones owned against those
 * needed, and a progress bar, then decides how the level-up button responds. InitUI reads the
 * skill, level, hero and slot from static fields on SkillLevelUpFrame, fills the labels and stores
 * a single verdict in tipType. LevelUpSkill acts on that stored verdict, so the button reflects
 * the state as of the last InitUI run. Awake first copies the serialized references from a sibling
 * XData component when one exists.
 */
using UnityEngine;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf.Extension;
using View = view;

public class SkillLevelUpFrameWrapper : MonoBehaviour
{
    public UISprite Icon1;
    public UILabel Lv1;
    public UILabel Name1;
    public UILabel Desc1;

    public UILabel Lv2;
    public UILabel Name2;
    public UILabel Desc2;
    
    public UISprite SkillStone;
    public UILabel SkillStoneNum;
    public UILabel SkillStoneName;
    public GameObject StoneBar;

    public GameObject Button;
    public UILabel NeedHeroLevel;
    
    /// <summary>
    /// Verdict codes: 0 can level up, 1 hero level too low, 2 max level, 3 too few stones, 4 too
    /// little gold. The field holds 0 until InitUI assigns it.
    /// </summary>
    private int tipType;

    #region helpers

    /// <summary>
    /// init UI
    /// </summary>
    private void InitUI() 
    {
        // Lv1 shows the current level as skillLevel+1, because skillLevel is used zero-based as
        // the index into the cost arrays.
        PBSkillConf skillConf = App.Game.ConfigureMgr.GetSkillConf(SkillLevelUpFrame.skillID);
        PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf((int)ItemProto.ITEM_SKILL);
        SkillStone.spriteName = itemConf.icon;
        SkillStoneName.text = MultilanguageMgr.GetMutiText(itemConf.nameId);

        Icon1.spriteName = skillConf.icon;
        this.Lv1.text = "Lv" + (SkillLevelUpFrame.skillLevel + 1).ToString();
        this.Name1.text = MultilanguageMgr.GetMutiText(skillConf.nameId);
        this.Desc1.text = PBSkillConfExtension.GetLvUpDescription(skillConf, SkillLevelUpFrame.skillLevel);

        // The next level is skillLevel+2. Example: skillLevel 2 shows Lv3 here and Lv4 for the
        // next level.
        Lv2.text = "Lv" + (SkillLevelUpFrame.skillLevel + 2).ToString();
        Name2.text = MultilanguageMgr.GetMutiText(skillConf.nameId);
        PBSkillLevelCost skillLevelCostConf = App.Game.ConfigureMgr.GetSkillLevelCostConf(skillConf.costId);

        // Only this branch sets tipType 0 or 1. At max level it is 2, and the stone and gold
        // checks below can override any of these.
        if (SkillLevelUpFrame.skillLevel + 1 < skillConf.newLevelConf.maxLevelRange)
        {
            // Example: with maxLevelRange 5, skillLevel 3 passes (4 < 5), while skillLevel 4 falls
            // to the max-level branch.
            Desc2.text = PBSkillConfExtension.GetLvUpDescription(skillConf, SkillLevelUpFrame.skillLevel + 1);

            // The comparison uses the raw heroLevel entry, but the label shows it plus one.
            // Example: an entry of 9 displays Lv10 and passes once Hero.level is 9.
            if (SkillLevelUpFrame.Hero.level >= skillLevelCostConf.heroLevel[SkillLevelUpFrame.skillLevel])
            {
                tipType = 0;
                this.NeedHeroLevel.text = "Lv" + (skillLevelCostConf.heroLevel[SkillLevelUpFrame.skillLevel] + 1).ToString();
            }
            else 
            {
                tipType = 1;
                // The [ff0000] prefix is an NGUI color tag that turns the requirement text red.
                this.NeedHeroLevel.text = "[ff0000]Lv" + (skillLevelCostConf.heroLevel[SkillLevelUpFrame.skillLevel] + 1).ToString();
            }
            
        }
        else
        {
            Desc2.text = "max level";
            // NeedHeroLevel is not written in this branch, so it keeps its previous text.
            tipType = 2;
        }

        DataSysItem dataSysItem = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
        View.PBViewItem item = dataSysItem.GetCurSkillFragment();
        float have = 0f;
        if(item != null) {
            // With no fragment item, have stays 0, which counts as a stone shortage whenever need
            // is above 0.
            have = (float)item.count;
        }
        // If the cost array holds 0 here, have/need divides by zero; the bar's fill is clamped to
        // at most 1.
        float need = (float)skillLevelCostConf.costItemCount[SkillLevelUpFrame.skillLevel];
        SkillStoneNum.text = have.ToString() + "/" + need.ToString();
        // Example: have 3 and need 5 give "3/5" and a fill of 0.6, while have 8 gives "8/5" and a
        // fill of 1.
        StoneBar.GetComponent<ProgressBarView>().SetProgress(have / need > 1f ? 1f : have / need, 0);
        
        // Later checks win: a gold shortage (4) overrides a stone shortage (3), which overrides
        // level and max-level states.
        if (have < need)
        {
            tipType = 3;
        }

        float needGold = (float)skillLevelCostConf.costGold[SkillLevelUpFrame.skillLevel];
        DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
        if (dataSysUser.ViewUser.gold < needGold)
        {
            tipType = 4;
        }
    }

    #endregion

    #region listeners

    /// <summary>
    /// close listener
    /// </summary>
    public void CloseUI()
    {
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.SkillLevelUpFrame, false);
    }

    /// <summary>
    /// level up listener
    /// </summary>
    public void LevelUpSkill()
    {
        // The request is sent only when every requirement passed; each other state shows its own
        // message.
        if (tipType == 0)
        {  
            // The request carries the hero id and the skill slot from SkillLevelUpFrame.
            LittleEmpire2.GameLogic.HttpMsgSender.Http_HeroManagemnet_Sender.SendPBEnhanceHeroSkillMessage(SkillLevelUpFrame.Hero.id, SkillLevelUpFrame.pos);
        }
        else if (tipType == 1)
        {
            UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_420"));
        }
        else if (tipType == 2)
        {
            UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_418"));
        }
        else if (tipType == 3)
        {
            UICommon.ShowMessageBox(MultilanguageMgr.GetMutiText("text_419"));
        }
        else if (tipType == 4)
        {
            // A gold shortage goes to the shop's insufficient-gold handling instead of a message
            // box.
            ShopFrame.Instance.DealInsufficientGold();
        }

    }
    #endregion

    void Awake()
    {
        // When the component is present, its enabled state and every UI reference are copied over
        // the inspector values.
        XDataSkillLevelUpFrameWrapper wrapper = this.GetComponent<XDataSkillLevelUpFrameWrapper>() as XDataSkillLevelUpFrameWrapper;
        if (wrapper != null)
        {
            base.enabled = wrapper.enabled;
            
            Icon1 = wrapper.Icon1;
            Lv1 = wrapper.Lv1;
            Name1 = wrapper.Name1;
            Desc1 = wrapper.Desc1;

            Lv2 = wrapper.Lv2;
            Name2 = wrapper.Name2;
            Desc2 = wrapper.Desc2;

            SkillStone = wrapper.SkillStone;
            SkillStoneNum = wrapper.SkillStoneNum;
            SkillStoneName = wrapper.SkillStoneName;
            StoneBar = wrapper.StoneBar;

            Button = wrapper.Button;
            NeedHeroLevel = wrapper.NeedHeroLevel;
        }
    }
}
