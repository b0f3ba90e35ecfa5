/*
 * Drives one cell of a sign-in reward list. InitSignRewardInfo compares the player's progress
 * counter for the rule's activity with this cell's index to choose a reward state and its status
 * markers. It then turns the first reward in the rule's package into an atlas, sprite, name,
 * quality frame and count. OnClick later uses the stored state, index and rule to show item tips,
 * ask for a higher VIP level in a dialog, or send the claim request for this index. VipSign
 * switches both the state rules and the dialog text between the plain and VIP variants.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using view;
using config;
using userconfigs;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class SignRewardItem : MonoBehaviour
{
    /// <summary>
    /// Used for warrior, hero and soul reward icons.
    /// </summary>
    public UIAtlas HeadAtlas;

    /// <summary>
    /// Used for reward ids that DataSysUser.IsItem accepts.
    /// </summary>
    public UIAtlas ItemAtlas;

    /// <summary>
    /// Used for artifact, scroll and artifact-fragment icons.
    /// </summary>
    public UIAtlas ArtifactAtlas;

    /// <summary>
    /// Used for gem, gem-fragment, equip and equip-fragment icons.
    /// </summary>
    public UIAtlas IconAtlas;

    public UIAtlas SkillAtlas;

    /// <summary>
    /// Used for the fixed reward ids, the fallback icon and both quality background sprites.
    /// </summary>
    public UIAtlas AtlasCommon;

    public UILabel NumberLabel;

    public UISprite Icon;

    public UISprite IconBackGoundTex;

    public UISprite IconBackGound;

    public UILabel Name;

    public UILabel LabIndex;

    /// <summary>
    /// Turned on only for soul rewards whose config is found.
    /// </summary>
    public GameObject Soul;

    /// <summary>
    /// Overlay turned on for gem, artifact and equip fragment rewards.
    /// </summary>
    public GameObject Fragment;

    /// <summary>
    /// Overlay turned on for artifact and artifact-fragment rewards.
    /// </summary>
    public GameObject ArtView;

    /// <summary>
    /// Shown when the cell's state is START.
    /// </summary>
    public GameObject GoGotReward;

    /// <summary>
    /// Shown only in non-VIP mode when the state is VipCanReceice.
    /// </summary>
    public GameObject GoVipGet;

    public GameObject GoDouble;

    public GameObject RewardStaus;

    /// <summary>
    /// Claimable highlight; hidden at the start of each init and shown only for claimable states.
    /// </summary>
    public GameObject GetEffect;

    public UILabel LabVipDouble;

    /// <summary>
    /// Type id of the first reward in the package; OnClick passes it to the tips popup.
    /// </summary>
    private int ItemId = 0;

    private int ItemLevel = 0;

    /// <summary>
    /// Zero-based cell index: it is compared with the activity progress, sent with the claim
    /// request and shown as Idx + 1.
    /// </summary>
    private int Idx = 0;

    /// <summary>
    /// Holds one of the state constants below. It keeps this CanReceive value only when
    /// InitSignRewardInfo returns early on a null Conf.
    /// </summary>
    private int RewardState = 2;

    /// <summary>
    /// Rule for this cell: supplies activityId, value1 (the double-reward flag), value2 (the VIP
    /// level text) and the reward package.
    /// </summary>
    private PBActivityRuleConf RuleConf;

    //领取奖励
    const int START = 1;
    //未领取奖励,可以领取
    const int CanReceive = 2;
    //vip未领取奖励，可以领取
    const int VipCanReceice = 3;
    //未领取,不可以领取
    const int UnCanReceive = 4;

    /// <summary>
    /// Makes CopyField copy the references only once, whichever of Awake or InitSignRewardInfo
    /// calls it first.
    /// </summary>
    private bool hasAssignField = false;

    /// <summary>
    /// Chooses the action from VipSign and RewardState. Unclaimable or claimed cells show tips.
    /// Claimable cells either send the claim request or stop at the VIP-level dialog.
    /// </summary>
    private void OnClick()
    {
        // Non-VIP mode: only VipCanReceice goes through the VIP check; CanReceive claims directly.
        if (VipSign == false)
        {
            if (RewardState == UnCanReceive)
            {
                UIUtils.OnIconClickShowTips(ItemId, ItemLevel);
            }
            else if (RewardState == VipCanReceice)
            {
                DataSysUser tDataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
                // Requires the stored vipLevel to reach value2 minus one. Example: value2 "5" with
                // vipLevel 3 gives 3 < 4, so the dialog appears; with vipLevel 4 the request is
                // sent. An empty value2 skips the check.
                if (!string.IsNullOrEmpty(RuleConf.value2) && (tDataSysUser.ViewUser.vip.vipLevel < int.Parse(RuleConf.value2) - 1))
                {
                    string desc = MultilanguageMgr.GetMutiText("text_1415").Replace("{0}", RuleConf.value2);
                    // The callback closes the sign reward frame on either answer; only a confirm
                    // opens the diamond purchase frame.
                    UICommon.ShowCommonDlg(desc, (bool confirm) =>
                    {
                        App.Game.GUIFrameMgr.DeActive(GUIFrameID.SignRewardFrame);
                        if (confirm)
                        {
                            UIUtils.ShowBuyDiamondFrame();
                        }
                    }, true);
                }
                else
                {
                    HttpShopSender.GetActivityRewardRequest(RuleConf.activityId, Idx);
                }
            }
            else if (RewardState == CanReceive)
            {
                HttpShopSender.GetActivityRewardRequest(RuleConf.activityId, Idx);
            }
            else
            {
                UIUtils.OnIconClickShowTips(ItemId, ItemLevel);
            }
        }
        else
        {
            // VIP mode: both claimable states go through the same VIP check and use a different
            // text key.
            if (RewardState == UnCanReceive)
            {
                UIUtils.OnIconClickShowTips(ItemId, ItemLevel);
            }
            else if ((RewardState == VipCanReceice) || (RewardState == CanReceive))
            {
                DataSysUser tDataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
                if (!string.IsNullOrEmpty(RuleConf.value2) && (tDataSysUser.ViewUser.vip.vipLevel < int.Parse(RuleConf.value2) - 1))
                {
                    string desc = MultilanguageMgr.GetMutiText("text_1418").Replace("{0}", RuleConf.value2);
                    UICommon.ShowCommonDlg(desc, (bool confirm) =>
                    {
                        App.Game.GUIFrameMgr.DeActive(GUIFrameID.SignRewardFrame);
                        if (confirm)
                        {
                            UIUtils.ShowBuyDiamondFrame();
                        }
                    }, true);
                }
                else
                {
                    HttpShopSender.GetActivityRewardRequest(RuleConf.activityId, Idx);
                }
            }
            else
            {
                UIUtils.OnIconClickShowTips(ItemId, ItemLevel);
            }
        }
    }

    /// <summary>
    /// Does nothing when Conf is null. Example with progress value1 = 3: cells 0–2 become START,
    /// cell 3 takes the state stored in the record's value2, and cells 4 and up become
    /// UnCanReceive.
    /// </summary>
    public void InitSignRewardInfo(int Idx, PBActivityRuleConf Conf = null, bool Vip = false)
    {
        if (Conf == null)
        {
            return ;
        }
        this.Idx = Idx;
        this.RuleConf = Conf;
        VipSign = Vip;
        DataSysUser tDataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);

        PBViewUserActivity ActiviView = tDataSysUser.GetActivityById(Conf.activityId);

        // Must come before any widget is touched, because the references may only be set by this
        // copy.
        CopyField();
        GetEffect.SetActive(false);

        int itemIdx = 0;

        // With no activity record, itemIdx stays 0. Then Idx 0 skips the equal branch, since
        // there is no record to read value2 from.
        if (ActiviView != null)
        {
            itemIdx = ActiviView.value1;
        }

        if (VipSign == false)
        {
            // Indexes below the progress counter are already claimed.
            if (Idx < itemIdx)
            {
                RewardState = (int)START;
                GoGotReward.SetActive(true);
                GoVipGet.SetActive(false);
                RewardStaus.SetActive(true);
            }
            else if (Idx == itemIdx && ActiviView != null)
            {
                // The state comes straight from the record. A value that matches none of the three
                // cases leaves the markers as they were.
                RewardState = ActiviView.value2;
                if (RewardState == (int)START)
                {
                    GoGotReward.SetActive(true);
                    GoVipGet.SetActive(false);
                    RewardStaus.SetActive(true);
                }
                else if (RewardState == (int)CanReceive)
                {
                    GoGotReward.SetActive(false);
                    GoVipGet.SetActive(false);
                    RewardStaus.SetActive(false);
                    
                    GetEffect.SetActive(true);
                }
                else if (RewardState == (int)VipCanReceice)
                {
                    GoGotReward.SetActive(false);
                    GoVipGet.SetActive(true);
                    RewardStaus.SetActive(true);
                }
            }
            else
            {
                RewardState = (int)UnCanReceive;
                GoGotReward.SetActive(false);
                GoVipGet.SetActive(false);
                RewardStaus.SetActive(false);
            }

            // A non-empty value1 must parse as an integer; 1 shows the double badge with value2
            // substituted into the localized text.
            if (!string.IsNullOrEmpty(Conf.value1) && int.Parse(Conf.value1) == 1)
            {
                GoDouble.SetActive(true);
                LabVipDouble.text = MultilanguageMgr.GetMutiText("text_1367").Replace("{0}", RuleConf.value2);
            }
            else
            {
                GoDouble.SetActive(false);
            }

        }
        else
        {
            if (Idx < itemIdx)
            {
                RewardState = (int)START;
                GoGotReward.SetActive(true);
                GoVipGet.SetActive(false);
                RewardStaus.SetActive(true);
            }
            else if (Idx == itemIdx && ActiviView != null)
            {
                RewardState = ActiviView.value2;
                if (RewardState == (int)START)
                {
                    GoGotReward.SetActive(true);
                    GoVipGet.SetActive(false);
                    RewardStaus.SetActive(true);
                }
                else if ((RewardState == (int)CanReceive) || (RewardState == (int)VipCanReceice))
                {
                    GoGotReward.SetActive(false);
                    GoVipGet.SetActive(false);
                    RewardStaus.SetActive(false);

                    GetEffect.SetActive(true);

                }
            }
            else
            {
                RewardState = (int)UnCanReceive;
                GoGotReward.SetActive(false);
                GoVipGet.SetActive(false);
                RewardStaus.SetActive(false);
            }

            if (!string.IsNullOrEmpty(Conf.value1) && int.Parse(Conf.value1) == 1)
            {
                GoDouble.SetActive(true);
                LabVipDouble.text = MultilanguageMgr.GetMutiText("text_1368").Replace("{0}", RuleConf.value2);
            }
            else
            {
                GoDouble.SetActive(false);
            }
        }

        bool isQuailtyNeedBack = true;
        // Default quality 1 remains for rewards whose branch sets none, such as the fallback icon.
        int tQualityId = 1;
        string tItemName = string.Empty;
        // Only the first reward of the package is displayed, so the rewards list needs at least
        // one entry.
        int nCount = Conf.packageMessage.rewards[0].count;
        int itemId = Conf.packageMessage.rewards[0].type;
        int tLevel = Conf.packageMessage.rewards[0].level;
        ItemId = itemId;

        if (Soul == null)
        {
            CopyField();
        }
        // Resets the three overlays so that a reused cell keeps no marker from a previous reward;
        // the type branches below turn on the one that applies.
        Soul.SetActive(false);
        Fragment.SetActive(false);
        ArtView.SetActive(false);

        // The type tests run in order and the first match wins; warriors and heroes both read the
        // warrior config and use HeadAtlas.
        if (DataSysUser.IsWarrior(itemId))
        {
            PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(itemId);
            if (conf != null)
            {
                Icon.spriteName = conf.icon;
                if (conf != null)
                {
                    Icon.atlas = this.HeadAtlas;
                    tQualityId = conf.GetQuality();
                    tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
                }
            }
        }
        else if (DataSysUser.IsItem(itemId))
        {
            PBItemConf conf = App.Game.ConfigureMgr.GetItemConf(itemId);
            if (conf != null)
            {
                Icon.atlas = this.ItemAtlas;
                Icon.spriteName = conf.icon;
                tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
                tQualityId = conf.quality;
            }
        }
        else if (DataSysUser.IsGem(itemId))
        {
            PBGemConf conf = App.Game.ConfigureMgr.GetGemConf(itemId);
            if (conf != null)
            {
                Icon.atlas = this.IconAtlas;
                Icon.spriteName = conf.icon;
                tQualityId = conf.quality;
                tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
            }
        }
        else if (DataSysUser.IsGemFrag(itemId))
        {
            // A gem fragment takes its icon and quality from the gem named by gemGid, and its name
            // from the fragment config.
            PBGemFragmentConf confFrag = App.Game.ConfigureMgr.GetGemFragmentConf(itemId);
            PBGemConf conf = App.Game.ConfigureMgr.GetGemConf(confFrag.gemGid);

            if (confFrag != null)
            {
                Icon.atlas = this.IconAtlas;
                Icon.spriteName = conf.icon;
                tItemName = MultilanguageMgr.GetMutiText(confFrag.nameId);
                tQualityId = conf.quality;
            }

            Fragment.SetActive(true);
        }
        else if (DataSysUser.IsEquip(itemId))
        {
            PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(itemId);
            if (conf != null)
            {
                Icon.atlas = this.IconAtlas;
                Icon.spriteName = conf.icon;
                tQualityId = conf.quality;
                tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
            }
        }
        else if (DataSysUser.IsSoul(itemId))
        {
            PBSoulFragmentConf conf = App.Game.ConfigureMgr.GetSoulConf(itemId);
            if (conf != null)
            {
                Icon.atlas = this.HeadAtlas;
                Icon.spriteName = conf.icon;
                tQualityId = conf.quality;
                tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
                Soul.SetActive(true);
            }
        }
        else if (DataSysUser.IsHero(itemId))
        {
            PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(itemId);
            if (conf != null)
            {
                Icon.atlas = this.HeadAtlas;
                Icon.spriteName = conf.icon;
                tQualityId = conf.GetQuality();
                tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
            }
        }
        else if (DataSysUser.IsArtifact(itemId))
        {
            PBArtifactConf conf = App.Game.ConfigureMgr.GetArtifactConf(itemId);
            if (conf != null)
            {
                Icon.atlas = this.ArtifactAtlas;
                Icon.spriteName = conf.icon;
                tQualityId = conf.quality;
                tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
                ArtView.SetActive(true);
            }
        }
        else if (DataSysUser.IsScorll(itemId))
        {
            PBScrollConf conf = App.Game.ConfigureMgr.GetScrollConf(itemId);
            if (conf != null)
            {
                Icon.atlas = this.ArtifactAtlas;
                Icon.spriteName = conf.icon;
                tQualityId = conf.quality;
                tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
            }
        }
        else if (DataSysUser.IsArtifactFragment(itemId))
        {
            // An artifact fragment takes its quality from the scroll or artifact it synthesizes
            // into, chosen by IsScorll on synthesisArtifactGid.
            PBArtifactFragmentConf conf = App.Game.ConfigureMgr.GetArtifactFragmentConf(itemId);
            int tInt = 0;
            if (DataSysUser.IsScorll(conf.synthesisArtifactGid) == true)
            {
                PBScrollConf tConf = App.Game.ConfigureMgr.GetScrollConf(conf.synthesisArtifactGid);
                tInt = tConf.quality;
            }
            else
            {
                PBArtifactConf tConf = App.Game.ConfigureMgr.GetArtifactConf(conf.synthesisArtifactGid);
                tInt = tConf.quality;
                
            }
            if (conf != null)
            {
                Icon.atlas = this.ArtifactAtlas;
                Icon.spriteName = conf.icon;
                tQualityId = tInt;
                tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
                Fragment.SetActive(true);
                ArtView.SetActive(true);
            }
        }
        else if (((GlobalType)itemId).IsEquipFragment())
        {
            // An equip fragment shows the icon and quality of the equipment named by equipGid.
            PBEquipFragmentConf conf = App.Game.ConfigureMgr.GetEquipFragmentConf(itemId);
            PBEquipConf tPBEquipConf = App.Game.ConfigureMgr.GetEquipConf(conf.equipGid);
            Icon.atlas = this.IconAtlas;
            Icon.spriteName = tPBEquipConf.icon;
            tItemName = MultilanguageMgr.GetMutiText(conf.nameId);
            tQualityId = tPBEquipConf.quality;

            Fragment.SetActive(true);
        }
        else if (itemId == 98000001)
        {
            Icon.atlas = this.AtlasCommon;
            Icon.spriteName = "ui_common_icon_money";
            isQuailtyNeedBack = true;
            tQualityId = 3;
        }
        else if (itemId == 98000005)
        {
            Icon.atlas = this.AtlasCommon;
            Icon.spriteName = "ui_common_icon_star_jianyan1";
            isQuailtyNeedBack = true;
        }
        else if (itemId == 98000002 || itemId == 98000003)
        {
            Icon.atlas = this.AtlasCommon;
            Icon.spriteName = "ui_common_icon_mojo";
            isQuailtyNeedBack = true;
            tQualityId = 4;
        }
        else if (itemId == 98000009)
        {
            Icon.atlas = this.AtlasCommon;
            Icon.spriteName = "icon_rank9";
            isQuailtyNeedBack = true;
            tQualityId = 4;
        }
        else if (itemId == 98000011)
        {
            Icon.atlas = this.AtlasCommon;
            Icon.spriteName = string.Empty;
            isQuailtyNeedBack = true;
            tQualityId = 4;
        }
        else if (itemId == 98000012)
        {
            Icon.atlas = this.AtlasCommon;
            Icon.spriteName = string.Empty;
            isQuailtyNeedBack = true;
            tQualityId = 4;
        }
        else if (itemId == 98000016)
        {
            Icon.atlas = this.AtlasCommon;
            Icon.spriteName = "ui_common_icon_expedition";
        }
        else if (itemId == 98000008)
        {
            Icon.atlas = this.AtlasCommon;
            Icon.spriteName = "ui_common_icon_hero_medal";
        }
        else
        {
            // Any id not matched above gets a generic icon and is written to the log.
            Icon.atlas = this.AtlasCommon;
            Icon.spriteName = "icon_technology2";
            Debug.Log(itemId);
        }

        // The frame sprite is looked up by quality. The flash texture below is tinted with the
        // quality's colour, and both are enabled according to isQuailtyNeedBack.
        if (null != IconBackGound)
        {
            IconBackGound.atlas = this.AtlasCommon;
            IconBackGound.spriteName = UIUtils.GetUserPlayerFrameByQuality(tQualityId);
            IconBackGound.enabled = isQuailtyNeedBack;
        }
        if (null != this.IconBackGoundTex)
        {
            IconBackGoundTex.atlas = this.AtlasCommon;
            IconBackGoundTex.spriteName = "ui_common_item_bg_flash";
            IconBackGoundTex.color = UIUtils.GetBackgroundTextureByQuality((int)tQualityId);
            IconBackGoundTex.enabled = isQuailtyNeedBack;
        }

        Name.text = tItemName;
        NumberLabel.text = nCount.ToString();
        LabIndex.text = (Idx+1).ToString();

        // Tells NGUI to rebuild the frame widget after its sprite and atlas were changed.
        IconBackGound.MarkAsChanged();
    }

    /// <summary>
    /// Set by InitSignRewardInfo; selects the VIP rules in both InitSignRewardInfo and OnClick.
    /// </summary>
    bool VipSign =false;

    private void Awake()
    {
        CopyField();
    }

    /// <summary>
    /// Copies every scene reference and the enabled flag from a sibling XDataSignRewardItem
    /// component. The flag is set even when that component is missing, so later calls never retry.
    /// </summary>
    private void CopyField()
    {
        if (hasAssignField)
        {
            return;
        }
        XDataSignRewardItem navigation = base.GetComponent<XDataSignRewardItem>();
        if (navigation != null)
        {
            this.enabled = navigation.enabled;
            this.HeadAtlas = navigation.HeadAtlas;
            this.ItemAtlas = navigation.ItemAtlas;
            this.IconAtlas = navigation.IconAtlas;
            this.ArtifactAtlas = navigation.ArtifactAtlas;
            this.SkillAtlas = navigation.SkillAtlas;
            this.AtlasCommon = navigation.AtlasCommon;
            this.NumberLabel = navigation.NumberLabel;
            this.Icon = navigation.Icon;
            this.IconBackGoundTex = navigation.IconBackGoundTex;
            this.IconBackGound = navigation.IconBackGound;
            this.Name = navigation.Name;
            this.LabIndex = navigation.LabIndex;
            this.Soul = navigation.Soul;
            this.Fragment = navigation.Fragment;
            this.ArtView = navigation.ArtView;
            this.GoGotReward = navigation.GoGotReward;
            this.GoVipGet = navigation.GoVipGet;
            this.GoDouble = navigation.GoDouble;
            this.RewardStaus = navigation.RewardStaus;
            this.LabVipDouble = navigation.LabVipDouble;
            this.GetEffect = navigation.GetEffect;
        }
        hasAssignField = true;
    }
}
