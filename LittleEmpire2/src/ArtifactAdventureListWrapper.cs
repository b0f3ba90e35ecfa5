/*
 * Shows a detail panel for one collectible chosen by a Set...Data call. Each setter stores its
 * config and clears the other six config fields. RefreshUI then branches on the one that is set to
 * fill the icon, name, owned count and description, and to build a list of instance entries cloned
 * from ItemObj under Grid. RefreshUI also starts a countdown that Update uses to reset the scroll
 * view a few frames later. Awake can take every widget reference from a sibling XData component.
 * Other helpers check fragment ownership, buy or use one fixed store item, and open other frames.
 */
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using System.Collections.Generic;
using UnityEngine;
using view;

public class ArtifactAdventureListWrapper : MonoBehaviour
{
    public ItemIcon ArtifactIcon;
    public ItemFrame ArtifactFrame;
    public ItemBackground ArtifactBackground;
    public UILabel ItemNameLabel;
    public UILabel LabLevelDistinct;
    public UILabel CountLabel;
    public UILabel DropTitleLabel;
    private const int DropTitleLabelPadding = 5;

    public UILabel ItemDescriptionLabel;
    public UIScrollView ScrollView;
    public UIGrid Grid;
    public GameObject ItemObj;
    public UIButton OpenComposeButton;
    public GameObject ArtifactOutLine;
    public UILabel CenterShowTextLable;
    public GameObject GoToLootButton;
    public GameObject SoulIconItem;
    public GameObject GoEquipFrag;
    public UIButton BtnDetailsHero;
    public UIButton BtnDetailsEquip;

    /// <summary>
    /// Difficulty given to every instance entry built in RefreshUI, whatever the config's
    /// difficulty list holds.
    /// </summary>
    private const int defaultDifficult = 7;

    /// <summary>
    /// These seven config fields hold the current selection. Each Set...Data method assigns one and
    /// nulls the rest. RefreshUI tests them in a fixed order and treats the case where the first
    /// six are null as a gem fragment.
    /// </summary>
    private PBArtifactConf artifactConfig;

    private PBArtifactFragmentConf fragConfig;

    private PBScrollConf scrollConfig;


    private PBSoulFragmentConf soulConf;

    private PBGemFragmentConf gemFragConfig;

    private PBEquipConf equipConfig;

    private PBEquipFragmentConf equipFragmentConfig;

    /// <summary>
    /// Countdown that RefreshUI sets to 2 and Update lowers on every tenth frame. The scroll view
    /// is reset when it reaches 0; 0 also means no reset is pending.
    /// </summary>
    private int resetScrollViewInFrame;

    /// <summary>
    /// Values are taken from the XData component only when one is present; otherwise the
    /// inspector-assigned fields are kept.
    /// </summary>
    private void Awake()
    {
        XDataArtifactAdventureListWrapper xData = base.GetComponent<XDataArtifactAdventureListWrapper>();
        if (xData != null)
        {
            enabled = xData.enabled;
            // For these three widgets, the typed component on the referenced object is fetched, or
            // added if it is missing, so the field always ends up holding a component on that
            // object.
            if (xData.ArtifactIcon != null)
            {
                ArtifactIcon = xData.ArtifactIcon.gameObject.GetComponent<ItemIcon>();
                if (ArtifactIcon == null)
                {
                    ArtifactIcon = xData.ArtifactIcon.gameObject.AddComponent<ItemIcon>();
                }
            }
            if (xData.ArtifactFrame != null)
            {
                ArtifactFrame = xData.ArtifactFrame.gameObject.GetComponent<ItemFrame>();
                if (ArtifactFrame == null)
                {
                    ArtifactFrame = xData.ArtifactFrame.gameObject.AddComponent<ItemFrame>();
                }
            }
            if (xData.ArtifactBackground != null)
            {
                ArtifactBackground = xData.ArtifactBackground.gameObject.GetComponent<ItemBackground>();
                if (ArtifactBackground == null)
                {
                    ArtifactBackground = xData.ArtifactBackground.gameObject.AddComponent<ItemBackground>();
                }
            }
            ItemNameLabel = xData.ItemNameLabel;
            LabLevelDistinct = xData.LabLevelDistinct;
            CountLabel = xData.CountLabel;
            DropTitleLabel = xData.DropTitleLabel;
            ItemDescriptionLabel = xData.ItemDescriptionLabel;
            ScrollView = xData.ScrollView;
            Grid = xData.Grid;
            ItemObj = xData.ItemObj;
            OpenComposeButton = xData.OpenComposeButton;
            ArtifactOutLine = xData.ArtifactOutLine;
            CenterShowTextLable = xData.CenterShowTextLable;
            GoToLootButton = xData.GoToLootButton;
            SoulIconItem = xData.SoulIconItem;
            GoEquipFrag = xData.GoEquipFrag;
            BtnDetailsHero = xData.BtnDetailsHero;
            BtnDetailsEquip = xData.BtnDetailsEquip;
        }
    }

    private void Update()
    {
        // Example: RefreshUI runs on frame 103. Frame 110 lowers the counter to 1 and frame 120
        // lowers it to 0 and resets. This gives the grid, whose repositionNow flag was set, time
        // to lay out its children before the scroll bounds are recomputed.
        if (Time.frameCount % 10 == 0 && resetScrollViewInFrame > 0)
        {
            resetScrollViewInFrame--;
            if (resetScrollViewInFrame == 0)
            {
                ScrollView.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Collects the synthesis material gids of the item, then reports whether the user holds a
    /// fragment entry for any of them.
    /// </summary>
    public bool CanThisArtifactBeLooted(int artifactGid)
    {
        List<int> synList = new List<int>();
        // Scroll gids read their materials from the scroll config; every other gid is looked up as
        // an artifact config.
        if (((GlobalType)artifactGid).IsScroll())
        {
            PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(artifactGid);
            foreach (PBScrollConf.PBScrollConfSynthesisConf confSyn in scrollConf.synthesisMaterialMap)
            {
                synList.Add(confSyn.gid);
            }
        }
        else
        {
            PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactGid);
            foreach (PBArtifactSynthesisConf artifactSyn in artifactConf.synConf)
            {
                synList.Add(artifactSyn.gid);
            }
        }
        // Only the user's hero artifact fragment list is searched, for scroll materials too. The
        // first match returns true, and an empty material list gives false.
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        foreach (int fragmentGid in synList)
        {
            int index = dataUser.ViewUser.heroArtFragments.FindIndex((PBViewArtifactFragment fragment) => fragment.gid == fragmentGid);
            if (index != -1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Needs fragConfig to be set. It checks the artifact that this fragment builds into, then the
    /// user's power, before handing the fragment gid to the loot list.
    /// </summary>
    private void GoToLoot()
    {
        if (CanThisArtifactBeLooted(fragConfig.synthesisArtifactGid))
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            // With power of 1 or less, the stamina purchase dialog opens instead of the loot flow.
            if (dataUser.ViewUser.power <= 1)
            {
                UICommon.ShowBuyStaminaDlg(App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid);
                return;
            }
            LootListFrame.Instance.HandleFragmentClick(fragConfig.gid);
        }
        else
        {
            UICommon.ShowToast("need one piece to loot", 0f);
        }
    }

    /// <summary>
    /// Buys one unit of store item 50000063 after checking currency and purchase limits.
    /// </summary>
    public void BuyStamina()
    {
        DataSysUser dataSysUser = (App.Game.DataSysMgr.GetDataSys(14) as DataSysUser);
        PBStoreConf powerStoreItem = App.Game.ConfigureMgr.GetStoreItemConf(50000063, 0);
        DataSysShop dataSysShop = (App.Game.DataSysMgr.GetDataSys(107) as DataSysShop);
        int powerCost = dataSysShop.CalSingleShopItemMojo(50000063);

        // Order matters: a currency shortfall is handled before the purchase cap is checked. The
        // buy request for quantity 1 is sent only when both checks pass.
        if (!ShopFrame.Instance.HasEnoughMojo(powerCost))
        {
            ShopFrame.Instance.DealInsufficientMojo();
        }
        else
        {
            if (ShopFrame.Instance.GetMaxBuyNumber(50000063) <= 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1474", new object[0]), 0f);
            }
            else
                HttpItemSender.SendBuyItemRequset(50000063, 0, 1, 0);
        }
    }
    /// <summary>
    /// Uses one unit of item 50000063 if the user has a positive count of it. Otherwise it shows a
    /// toast.
    /// </summary>
    public void UserItem()
    {
        DataSysUser dataSysUser = (App.Game.DataSysMgr.GetDataSys(14) as DataSysUser);
        PBViewItem pBViewItem = dataSysUser.GetItem(50000063);

        if (pBViewItem == null || pBViewItem.count <= 0)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_655", new object[0]), 0f);
        }
        else
        {
            HttpItemSender.SendPBItemUseMessage(pBViewItem.id, 1, 0);
            // Frame 190 is closed once the use request has been sent.
            App.Game.GUIFrameMgr.DeActive(190, false);
        }
    }

    /// <summary>
    /// Fills the panel from whichever config field is set. Each branch yields a GlobalType, an
    /// instance list, the owned count and a quality. The shared tail then sets the icon, name,
    /// colour and count and rebuilds the instance grid.
    /// </summary>
    private void RefreshUI()
    {
        // These two widgets are optional and are hidden first. Only the equip branches show
        // LabLevelDistinct again.
        if (null != GoToLootButton)
        {
            GoToLootButton.SetActive(false);
        }
        if (null != LabLevelDistinct)
        {
            LabLevelDistinct.gameObject.SetActive(false);
        }

        DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        GlobalType type;
        List<int> instance;
        List<int> difficuty;
        // frameCount ends up as the owned amount shown in CountLabel, and qualityId picks the name
        // colour.
        int frameCount = 0;
        int qualityId = 0;
        ItemDescriptionLabel.text = string.Empty;
        SoulIconItem.SetActive(false);
        GoEquipFrag.SetActive(false);

        if (artifactConfig != null)
        {
            type = (GlobalType)artifactConfig.gid;
            instance = artifactConfig.flopGuideInstance;
            difficuty = artifactConfig.flopGuideDifficuty;
            // Artifacts are counted as the number of matching entries, not from a count field.
            frameCount = user.ViewUser.artifacts.FindAll((PBViewHeroArtifact artifact) => artifact.gid == artifactConfig.gid).Count;
            CenterShowTextLable.gameObject.SetActive(false);

            ItemDescriptionLabel.text = MultilanguageMgr.GetMutiText(artifactConfig.info);
            ArtifactOutLine.SetActive(true);
            qualityId = artifactConfig.quality;
        }
        else if (fragConfig != null)
        {
            type = (GlobalType)fragConfig.gid;
            PBViewArtifactFragment fragment = user.ViewUser.heroArtFragments.Find((PBViewArtifactFragment item) => item.gid == fragConfig.gid);
            if (fragment != null)
            {
                frameCount = fragment.count;
            }
            else
            {
                frameCount = 0;
            }
            // getType 1 uses the config's instance and difficulty lists. Any other value leaves
            // the grid empty and shows the text from GetIndicatorTextByType instead.
            if (fragConfig.getType == 1)
            {
                //按照副本地图配置
                CenterShowTextLable.gameObject.SetActive(false);
                instance = fragConfig.flopGuideInstance;
                difficuty = fragConfig.flopGuideDifficuty;
            }
            else
            {
                instance = new List<int>();
                difficuty = new List<int>();
                CenterShowTextLable.gameObject.SetActive(true);
                CenterShowTextLable.text = GetIndicatorTextByType(fragConfig.getType);
            }

            // The name colour comes from the quality of the artifact this fragment synthesises
            // into, not from the fragment config.
            PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(fragConfig.synthesisArtifactGid);
            ItemDescriptionLabel.text = MultilanguageMgr.GetMutiText(fragConfig.desc);
            ArtifactOutLine.SetActive(true);
            GoEquipFrag.SetActive(true);
            qualityId = artifactConf.quality;
        }
        else if (soulConf != null)
        {
            ArtifactOutLine.SetActive(false);
            SoulIconItem.SetActive(true);
            type = (GlobalType)soulConf.gid;
            frameCount = 0;
            // When several entries match, the count of the last one is used.
            PBViewSoulFragment soul = user.ViewUser.soulFragments.FindLast(item => item.gid == soulConf.gid);
            if (soul != null)
            {
                frameCount = soul.count;
            }
            // The one special gid selects a different description key and skips showing the hero
            // details button. The chosen text is formatted with recruitCost as {0} and the
            // recruited hero's name as {1}.
            string instanceText = soulConf.gid == 28000000 ? "text_1680" : "text_1124";
            ItemDescriptionLabel.text = string.Format(MultilanguageMgr.GetMutiText(instanceText), soulConf.recruitCost, MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetWarriorConf(soulConf.recruitHeroId).nameId));
            CenterShowTextLable.gameObject.SetActive(1 != soulConf.getType);
            if (soulConf.getType == 1)
            {
                instance = soulConf.flopGuideInstance;
                difficuty = new List<int>();
            }
            else
            {
                instance = new List<int>();
                difficuty = new List<int>();
                CenterShowTextLable.text = GetIndicatorTextByType(soulConf.getType);
            }
            if (soulConf.gid != 28000000)
            {
                BtnDetailsHero.gameObject.SetActive(true);
            }

            // Assigning onClick replaces any earlier handler. The lambda reads the soulConf field
            // at click time, not at refresh time.
            UIEventListener.Get(BtnDetailsHero.gameObject).onClick = delegate (GameObject go)
            {
                DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
                PBViewHero pBViewHero = dataSysUser.GetViewHeroByGid(soulConf.recruitHeroId);
                // A hero the user does not own is shown as a new view with star, level, upgrade
                // and mastery all set to 0.
                if (pBViewHero == null)
                {
                    pBViewHero = new PBViewHero();
                    pBViewHero.gid = soulConf.recruitHeroId;
                    pBViewHero.star = 0;
                    pBViewHero.level = 0;
                    pBViewHero.upgrade = 0;
                    pBViewHero.masteryLevel = 0;
                }

                UIUtils.ShowHeroInfoDetailAttr(pBViewHero, HeroAttrDetailFrameOpenMode.EFromArtifactAdventure);
            };
            qualityId = soulConf.quality;
        }
        else if (scrollConfig != null)
        {
            type = (GlobalType)scrollConfig.gid;
            // Scrolls, like artifacts, are counted as matching entries.
            frameCount = user.ViewUser.scrolls.FindAll((PBViewHeroArtifact scroll) => scroll.gid == scrollConfig.gid).Count;
            if (scrollConfig.getType == 1)
            {
                //按照副本地图配置
                CenterShowTextLable.gameObject.SetActive(false);
                instance = scrollConfig.flopGuideInstance;
                difficuty = scrollConfig.flopGuideDifficuty;
            }
            else
            {
                instance = new List<int>();
                difficuty = new List<int>();
                CenterShowTextLable.gameObject.SetActive(true);
                CenterShowTextLable.text = GetIndicatorTextByType(scrollConfig.getType);
            }
            ItemDescriptionLabel.text = MultilanguageMgr.GetMutiText(scrollConfig.info);
            ArtifactOutLine.SetActive(true);
            PBScrollConf conf = App.Game.ConfigureMgr.GetScrollConf(scrollConfig.gid);
            qualityId = conf.quality;

        }
        else if (equipConfig != null)
        {
            ArtifactOutLine.SetActive(false);
            SoulIconItem.SetActive(false);
            type = (GlobalType)equipConfig.gid;
            frameCount = 0;
            // Only equips whose userId is 0 or less are counted.
            List<PBViewEquip> lst = user.ViewUser.equips.FindAll((PBViewEquip equip) => equip.gid == equipConfig.gid && equip.userId <= 0);
            frameCount = lst.Count;
            ItemDescriptionLabel.text = MultilanguageMgr.GetMutiText(equipConfig.information);
            // The localized text is formatted with the distinction level as {0}.
            LabLevelDistinct.text = string.Format(MultilanguageMgr.GetMutiText("text_2059"), equipConfig.distinctionLv);
            LabLevelDistinct.gameObject.SetActive(true);
            // Both getType outcomes fill the grid from flopInstance, so a getType other than 1
            // shows the indicator text and the instance list together.
            CenterShowTextLable.gameObject.SetActive(1 != equipConfig.getType);
            if (equipConfig.getType == 1)
            {
                instance = equipConfig.flopInstance;
                difficuty = new List<int>();
            }
            else
            {
                instance = equipConfig.flopInstance;
                difficuty = new List<int>();
                CenterShowTextLable.text = GetIndicatorTextByType(equipConfig.getType);
            }
            BtnDetailsEquip.gameObject.SetActive(true);
            UIEventListener.Get(BtnDetailsEquip.gameObject).onClick = delegate (GameObject go)
            {
                // The tip is shown for a view built from the gid alone, with level set to -1.
                PBViewEquip viewEquip = new PBViewEquip
                {
                    gid = equipConfig.gid,
                    level = -1
                };
                EquipItemInformationFrame.Instance.ShowEquipTips(viewEquip, null);
            };
            qualityId = equipConfig.quality;

        }
        else if (equipFragmentConfig != null)
        {
            ArtifactOutLine.SetActive(false);
            SoulIconItem.SetActive(false);
            type = (GlobalType)equipFragmentConfig.gid;
            PBViewEquipFragment equipFragment = user.ViewUser.equipFragments.Find(e => e.gid == equipFragmentConfig.gid);
            if (equipFragment != null)
            {
                frameCount = equipFragment.count;
            }
            else
            {
                frameCount = 0;
            }
            PBEquipConf equip = App.Game.ConfigureMgr.GetEquipConf(equipFragmentConfig.equipGid);
            // The text is formatted with the synthesis count as {0} and the resulting equipment's
            // name as {1}.
            ItemDescriptionLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1125"), equipFragmentConfig.synthesisCount, MultilanguageMgr.GetMutiText(equip.nameId));
            LabLevelDistinct.text = string.Format(MultilanguageMgr.GetMutiText("text_2059"), equip.distinctionLv);
            LabLevelDistinct.gameObject.SetActive(true);
            if (equipFragmentConfig.getType == 1)
            {
                instance = equipFragmentConfig.flopGuideInstance;
                difficuty = equipFragmentConfig.flopGuideDifficuty;
            }
            else
            {
                instance = new List<int>();
                difficuty = new List<int>();
                CenterShowTextLable.text = GetIndicatorTextByType(equipFragmentConfig.getType);
            }
            BtnDetailsEquip.gameObject.SetActive(true);
            UIEventListener.Get(BtnDetailsEquip.gameObject).onClick = delegate (GameObject go)
            {
                PBViewEquip viewEquip = new PBViewEquip
                {
                    gid = equipFragmentConfig.equipGid
                };
                // When frame 224 is open, frame 142 is closed before the tip shows. Otherwise the
                // tip opens directly.
                if (App.Game.GUIFrameMgr.IsActive(224))
                {
                    App.Game.GUIFrameMgr.DeActive(142, false);
                    EquipItemInformationFrame.Instance.ShowEquipTips(viewEquip, null);
                }
                else
                {
                    EquipItemInformationFrame.Instance.ShowEquipTips(viewEquip, null);
                }

            };
            qualityId = equip.quality;
            GoEquipFrag.SetActive(true);
        }
        else
        {
            // Reached only when the first six configs are null, so gemFragConfig is taken as the
            // selection. qualityId is not set here and stays 0.
            ArtifactOutLine.SetActive(false);
            type = (GlobalType)gemFragConfig.gid;
            PBViewGemFragment gemFragment = user.ViewUser.gemFragment.FindLast((PBViewGemFragment gemFrag) => gemFrag.gid == gemFragConfig.gid);
            frameCount = gemFragment != null ? gemFragment.count : 0;
            CenterShowTextLable.gameObject.SetActive(1 != gemFragConfig.getType);
            if (gemFragConfig.getType == 1)
            {
                instance = gemFragConfig.flopGuideInstance;
                difficuty = gemFragConfig.flopGuideDifficuty;
            }
            else
            {
                instance = new List<int>();
                difficuty = new List<int>();
                CenterShowTextLable.text = GetIndicatorTextByType(gemFragConfig.getType);
            }

            // The text is formatted with needCount as {0} and the gem's name as {1}.
            ItemDescriptionLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1125"), gemFragConfig.needCount, MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetGemConf(gemFragConfig.gemGid).nameId));
        }

        // Icon, frame and background all take the same GlobalType that was chosen above.
        ArtifactIcon.SetIconType(type);
        ArtifactFrame.SetItemType(type);
        ArtifactBackground.SetItemType(type);
        ItemNameLabel.text = type.GetName();
        ItemNameLabel.color = UIUtils.GetTextColorByHeroQuality(qualityId);
        CountLabel.text = frameCount.ToString();

        // Old entries are removed before cloning, so each refresh shows only the current instance
        // list.
        Grid.gameObject.RemoveAllChildren();
        for (int i = 0; i < instance.Count; i++)
        {
            int instanceId = instance[i];
            int difficult = defaultDifficult; //里头是个空list，先用个默认的占位，偷懒了。
            InstanceLevelConfig conf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(instanceId);
            GameObject item = NGUITools.AddChild(Grid.gameObject, ItemObj);
            item.SetActive(true);
            // i % 2 alternates 0 and 1 down the list; for example, entries 0, 1 and 2 get 0, 1 and
            // 0.
            item.GetComponent<AdventureListItem>().SetData(conf, difficult, i % 2);
        }
        // resize
        Grid.repositionNow = true;
        // Starts the Update countdown, so the scroll view resets two ten-frame ticks after the
        // grid is asked to reposition.
        resetScrollViewInFrame = 2;
    }

    /// <summary>
    /// Maps a getType value to localized text through a fixed table indexed by type. Index 0 and
    /// index 6 share the same key.
    /// </summary>
    public static string GetIndicatorTextByType(int indicatorType)
    {
        string[] serverTextArray = new string[]
        {
            "text_908",
            null,
            "text_903",
            "text_904",
            "text_906",
            "text_907",
            "text_908",
            "text_1397"
        };
        string serverTextUniqID = string.Empty;
        // getType values at or past the table's end skip the table and keep the initial id.
        if (indicatorType < serverTextArray.Length)
        {
            serverTextUniqID = serverTextArray[indicatorType];
        }
        return MultilanguageMgr.GetMutiText(serverTextUniqID);
    }

    /// <summary>
    /// Each setter stores its config, clears the other six so RefreshUI's chain of checks sees only
    /// this one, and refreshes at once.
    /// </summary>
    public void SetArtifactData(PBArtifactConf config)
    {
        artifactConfig = config;
        fragConfig = null;
        scrollConfig = null;
        soulConf = null;
        gemFragConfig = null;
        equipConfig = null;
        equipFragmentConfig = null;
        RefreshUI();
    }

    public void SetArtifactFragmentData(PBArtifactFragmentConf config)
    {
        artifactConfig = null;
        fragConfig = config;
        scrollConfig = null;
        soulConf = null;
        gemFragConfig = null;
        equipConfig = null;
        equipFragmentConfig = null;
        RefreshUI();
    }

    public void SetScrollData(PBScrollConf config)
    {
        artifactConfig = null;
        fragConfig = null;
        scrollConfig = config;
        soulConf = null;
        gemFragConfig = null;
        equipConfig = null;
        equipFragmentConfig = null;
        RefreshUI();
    }

    public void SetSoulData(PBSoulFragmentConf config)
    {
        artifactConfig = null;
        fragConfig = null;
        scrollConfig = null;
        soulConf = config;
        gemFragConfig = null;
        equipConfig = null;
        equipFragmentConfig = null;
        RefreshUI();
    }

    /// <summary>
    /// Gem fragments have no test of their own in RefreshUI; they are shown because every other
    /// field is null here.
    /// </summary>
    public void SetGemFragData(PBGemFragmentConf config)
    {
        artifactConfig = null;
        fragConfig = null;
        scrollConfig = null;
        soulConf = null;
        gemFragConfig = config;
        equipConfig = null;
        equipFragmentConfig = null;
        RefreshUI();
    }

    public void SetEquipData(PBEquipConf config)
    {
        artifactConfig = null;
        fragConfig = null;
        scrollConfig = null;
        soulConf = null;
        gemFragConfig = null;
        equipConfig = config;
        equipFragmentConfig = null;
        RefreshUI();
    }

    public void SetEquipFragmentData(PBEquipFragmentConf config)
    {
        artifactConfig = null;
        fragConfig = null;
        scrollConfig = null;
        soulConf = null;
        gemFragConfig = null;
        equipConfig = null;
        equipFragmentConfig = config;
        RefreshUI();
    }

    /// <summary>
    /// Opens GUI frame 155 when the compose button is pressed.
    /// </summary>
    public void OnOpenComposePanelButton()
    {
        App.Game.GUIFrameMgr.Active(155);
    }
}
