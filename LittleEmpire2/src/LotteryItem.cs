/*
 * Callers fill the slot through several entry points (RefreshItemByGid, RefreshOtherHero,
 * RefreshRuneItem, the RefreshRewardItem overloads and RefreshEquipItem). Each builds or takes a
 * PBViewUserReward and passes it to RefreshItem. RefreshItem copies wiring from a sibling
 * XDataLotteryItem if one exists, blanks the slot with ClearItemInfoForAltar, and then fills
 * private cache fields (iconName, itemName, quality, heroStar, viewLevel and others) from the
 * config that matches the gid. RefreshIcon reads only those cached fields, so a field a branch
 * does not write keeps its value from the previous refresh. The outer hero overrides and ViewEquip
 * also persist between calls. OnClick later uses the stored rewards to show tips or to forward the
 * gid.
 */
using UnityEngine;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;

/// <summary>
/// Icon slot that renders any reward gid: RefreshItem picks atlas, icon, name and quality by gid
/// kind, then RefreshIcon pushes them to whichever sprites and labels are wired.
/// </summary>
public class LotteryItem : MonoBehaviour
{
    /// <summary>
    /// RefreshItem assigns one of these atlases to Icon according to the gid family. Heroes,
    /// monsters and souls use HeadAtlas; items and guide tasks use ItemAtlas; artifacts, scrolls
    /// and formations use ArtifactAtlas; equipment, gems and runes use IconAtlas; skills use
    /// SkillAtlas. The fixed gids use AtlasCommon. AtlasUI is used only for the equipment refine
    /// sprite.
    /// </summary>
    public UIAtlas HeadAtlas;
    public UIAtlas ItemAtlas;
    public UIAtlas ArtifactAtlas;
	public UIAtlas IconAtlas;
    public UIAtlas SkillAtlas;
    public UIAtlas AtlasCommon;
    public UIAtlas AtlasUI;

    /// <summary>
    /// Most RefreshItem branches set Icon.atlas without checking for null, so Icon must be wired
    /// whenever a configured gid is shown. RefreshIcon and the clearing methods do check it.
    /// </summary>
    public UISprite Icon;
    public UISprite SoulIcon;
    public UISprite EquipFragmentIcon;
    public UISprite IconBackGoundTex;
    /// <summary>
    /// IconBackGound receives the quality frame sprite. IconBackGoundTex keeps a fixed sprite and
    /// is tinted by quality instead.
    /// </summary>
    public UISprite IconBackGound;
    public UISprite IconDecoration;
    public UISprite IconSoulFlag;
    public UISprite SelectSprite;
    public UISprite SpEquipRefineLv;
    /// <summary>
    /// NumText is written by RefreshNum, RefreshEmpty, ClearItemInfoForAltar and RefreshIcon.
    /// Whichever of these runs last decides the text.
    /// </summary>
    public UILabel NumText;
    public UILabel NameText;
    public GameObject Star;
    public GameObject StarParent;
    public GameObject GoIconView;
    public GameObject ArtifactBoarder;
    public UISprite HeroStarSprite;
    public UILabel Level;
    public UILabel LevelDistinctive;

    public float StarPosScaleX = 1f;

    /// <summary>
    /// OnClick does nothing unless this flag is true and an overload has set viewReward.
    /// </summary>
    public bool ShowItemInfoOnClick = false;

    /// <summary>
    /// OnClickNotify receives the gid of the current reward.
    /// </summary>
    public System.Action<int> OnClickNotify;

    /// <summary>
    /// Never set to anything but -1 here, so RefreshIcon never takes the equipment decoration
    /// branch.
    /// </summary>
    private int distinctionLevel = -1;

    /// <summary>
    /// A value of -1 takes the hero's quality from its config. RefreshOtherHero writes this field,
    /// and nothing in this class resets it to -1.
    /// </summary>
    public int outerHeroQuality = -1;
    /// <summary>
    /// RefreshItemByGid writes this field on every call, with -1 as the default. Any call through
    /// that method therefore clears an upgrade set earlier by the other overload.
    /// </summary>
    public int outerHeroUpgrade = -1;
    /// <summary>
    /// A value of -1 makes the hero branch read the star from the player's data through
    /// GetHeroStarByGid.
    /// </summary>
    private int outerHeroUpStar = -1;
    private int outerRuneQuality = -1;
    /// <summary>
    /// viewLevel holds a zero-based level. The label shows viewLevel + 1, and -1 means no level
    /// text.
    /// </summary>
    private int viewLevel = -1;

    /// <summary>
    /// 0 shows the count alone, 1 shows "count/needed"; any other value leaves NumText untouched by
    /// RefreshIcon.
    /// </summary>
    protected int showNumModel;

    /// <summary>
    /// showNeededNum is the denominator used when showNumModel is 1.
    /// </summary>
    protected int showNeededNum = 1;

    /// <summary>
    /// The cached render state below is filled by the RefreshItem branches and read by RefreshIcon.
    /// Only the hero and soul branches write heroUpgrade and heroStar, so other gids keep the
    /// values from an earlier hero or soul.
    /// </summary>
    private string iconName;
    private string itemName;
    private int quality;
    private int breakout;
    private int heroUpgrade;
    private int heroStar;
    private bool needShowStar;
    private int number;
    /// <summary>
    /// Only the artifact fragment branch writes this field. The crop after RefreshIcon runs only
    /// for artifact fragment gids, so a value left over from an earlier fragment does not affect
    /// other gids.
    /// </summary>
    private int artFragmentPieceIndex = 0;
    /// <summary>
    /// RefreshItem resets this flag to false before every RefreshIcon, so the hero-grade decoration
    /// and name colour are not selected through RefreshItem.
    /// </summary>
    private bool refreshStarNotQuality = false;

    /// <summary>
    /// reward is the object most recently drawn by RefreshItem. OnClick reads its type for
    /// OnClickNotify.
    /// </summary>
    private view.PBViewUserReward reward;
    /// <summary>
    /// Only RefreshRewardItem(PBViewReward, bool) writes this field. Other entry points reuse the
    /// last value set.
    /// </summary>
    private bool showNumZero = false;
    /// <summary>
    /// viewReward is a copy built by the overloads. OnClick passes its type and level to the tips.
    /// </summary>
    private view.PBViewUserReward viewReward = null;

    /// <summary>
    /// RefreshEquipItem sets this field and nothing clears it. A later equipment gid drawn through
    /// another overload still reads it for the "+star" suffix and the refine sprite.
    /// </summary>
    private view.PBViewEquip mViewEquip = null;
    public view.PBViewUserReward Reward
    {
        get { return reward; }
        set { reward = value; }
    }

    public view.PBViewEquip ViewEquip
    {
        get { return mViewEquip; }
        set { mViewEquip = value; }
    }

    /// <summary>
    /// baseType stays null when the GameObject has no XDataLotteryItem. In that case CopyField runs
    /// again on every RefreshItem.
    /// </summary>
    public XDataLotteryItem baseType;

    /// <summary>
    /// Fields are copied from a sibling XDataLotteryItem when one exists, so inspector data can
    /// live on that component; without it the public fields keep their own values.
    /// </summary>
    private void CopyField()
    {
        // When the component is missing, GetComponent returns null, the block is skipped, and the
        // inspector values on this component remain.
        baseType = GetComponent<XDataLotteryItem>();
        if (baseType != null)
        {
            // The enabled state is copied along with the references, so a disabled
            // XDataLotteryItem disables this component too.
            enabled = baseType.enabled;
            HeadAtlas = baseType.HeadAtlas;
            ItemAtlas = baseType.ItemAtlas;
            ArtifactAtlas = baseType.ArtifactAtlas;
            IconAtlas = baseType.IconAtlas;
            SkillAtlas = baseType.SkillAtlas;
            AtlasCommon = baseType.AtlasCommon;
            AtlasUI = baseType.AtlasUI;
            Icon = baseType.Icon;
            SoulIcon = baseType.SoulIcon;
            EquipFragmentIcon = baseType.EquipFragmentIcon;
            IconBackGoundTex = baseType.IconBackGoundTex;
            IconBackGound = baseType.IconBackGound;
            IconDecoration = baseType.IconDecoration;
            IconSoulFlag = baseType.IconSoulFlag;
            SelectSprite = baseType.SelectSprite;
            SpEquipRefineLv = baseType.SpEquipRefineLv;
            NumText = baseType.NumText;
            NameText = baseType.NameText;
            Star = baseType.Star;
            StarParent = baseType.StarParent;
            GoIconView = baseType.GoIconView;
            StarPosScaleX = baseType.StarPosScaleX;
            ArtifactBoarder = baseType.ArtifactBoarder;
            HeroStarSprite = baseType.HeroStarSprite;
            Level = baseType.Level;
            LevelDistinctive = baseType.LevelDistinctive;
            ShowItemInfoOnClick = baseType.ShowItemInfoOnClick;
        }
    }

    /// <summary>
    /// Subclasses overriding Awake must call base, otherwise the field copy is skipped until the
    /// first RefreshItem.
    /// </summary>
    protected virtual void Awake()
    {
        if(baseType == null)
            CopyField();
    }

    /// <summary>
    /// RefreshNum writes the raw count and ignores showNumModel and showNumZero. The next
    /// RefreshIcon replaces the text according to those rules.
    /// </summary>
    public virtual void RefreshNum(int num)
    {
        if (null != NumText)
        {
            NumText.text = num.ToString();
        }
    }

    /// <summary>
    /// Select shows or hides the selection overlay and does nothing when it is not wired.
    /// </summary>
    public void Select(bool isSelected)
    {
        if (null != SelectSprite)
        {
            SelectSprite.gameObject.SetActive(isSelected);
        }
    }

    /// <summary>
    /// outerHeroUpgrade is stored before refreshing so a hero gid takes its upgrade from the caller
    /// instead of the player's hero list; -1 means use the list.
    /// </summary>
    public virtual void RefreshItemByGid(int gid, int level = 0, int count = 0, int outerHeroUpgrade = -1)
    {
        // The gid goes into type, and level and count pass through unchanged, so RefreshRewardItem
        // treats it like a server reward.
        var reward = new view.PBViewReward
        {
            type = gid,
            level = level,
            count = count
        };
        this.outerHeroUpgrade = outerHeroUpgrade;
        // This call uses showNumZero's default of false, so counts of 0 or 1 are hidden.
        RefreshRewardItem(reward);
    }

    /// <summary>
    /// 供玩法界面用于显示符文道具的框和背景
    /// </summary>
    /// <param name="gid">符文gid.</param>
    /// <param name="outerQuality">外部品质（比如符文拼图的品质等级）.</param>
    public virtual void RefreshRuneItem(int gid, int outerQuality)
    {
        // Stored shifted by one, so an outer quality of 0 becomes 1; it is not read again in this
        // class.
        outerRuneQuality = outerQuality + 1;
        // Level and count are 0, so the slot shows no number and, for runes, no level text.
        var reward = new view.PBViewReward
        {
            type = gid,
            level = 0,
            count = 0
        };
        RefreshRewardItem(reward);
    }

    /// <summary>
    /// RefreshEmpty blanks the visuals only. The cached fields, viewReward and the background tint
    /// remain, so OnClick still acts on the last reward.
    /// </summary>
    public virtual void RefreshEmpty()
    {
        if (null != Icon)
        {
            Icon.spriteName = string.Empty;
        }

        if (null != IconBackGound)
        {
            IconBackGound.spriteName = "ui_common_item_bg_flash";
        }

        if (null != IconBackGoundTex)
        {
            IconBackGoundTex.spriteName = "ui_common_item_bg_flash";
        }

        if (null != NumText)
        {
            NumText.text = string.Empty;
        }

        if (null != NameText)
        {
            NameText.text = string.Empty;
        }
    }

    /// <summary>
    /// 祭坛的图标展示信息清除
    /// </summary>
    public void ClearItemInfoForAltar()
    {
        if (Icon != null)
        {
            Icon.spriteName = string.Empty;

            // Undoes the UV crop that artifact fragment pieces apply to Icon.
            Icon.ChangeUVRectOffset(0, 0, 0, 0);
        }

        // Resetting the tint to white undoes the quality colour that RefreshIcon applies to
        // IconBackGoundTex.
        if (IconBackGoundTex != null)
            IconBackGoundTex.color = Color.white;

        if (IconBackGound != null)
            IconBackGound.color = Color.white;

        // Hiding the soul flag here means a non-soul gid never inherits it from the previous
        // refresh.
        if (IconSoulFlag != null)
            IconSoulFlag.gameObject.SetActive(false);

        if (NumText != null)
        {
            NumText.text = string.Empty;
        }

        if (NameText != null)
        {
            NameText.text = string.Empty;
        }

        if(SpEquipRefineLv != null)
        {
            // Left active but blank; only the equipment branch with a PBViewEquip gives it a
            // sprite.
            SpEquipRefineLv.gameObject.SetActive(true);
            SpEquipRefineLv.spriteName = string.Empty;
        }

        if(Level != null)
        {
            Level.text = string.Empty;
        }

        if(LevelDistinctive != null)
        {            
            LevelDistinctive.text = string.Empty;
        }

        // Clearing needShowStar stops RefreshIcon from redrawing stars unless the hero branch sets
        // it again.
        needShowStar = false;

        if (GoIconView != null)
        {
            var icView = GoIconView.GetComponent<RichIconView>();
            // Assumes GoIconView carries RichIconView; a missing component throws here.
            icView.GridStar.gameObject.RemoveAllChildren();
        }
        // viewLevel returns to -1, so the Level label stays blank unless the chosen branch assigns
        // a level.
        viewLevel = -1;
    }

    /// <summary>
    /// 刷新图标,并确定图标在主角的升阶，升级状况
    /// </summary>
    public void RefreshRewardItem(view.PBViewReward reward, int outerUpgrade, int outerStar = -1)
    {
        // Both values persist after this call. With outerStar left at -1, the hero branch reads
        // the star from user data.
        outerHeroUpgrade = outerUpgrade;
        outerHeroUpStar = outerStar;
        RefreshRewardItem(reward);
    }
    public void RefreshOtherHero(int gid, int level, int heroUpgrade = 0, int heroQuality = -1)
    {
        // The quality override stays set for later refreshes of this slot until a caller writes -1
        // again.
        outerHeroQuality = heroQuality;
        // The count is passed as 0, so the hero slot shows no number.
        RefreshItemByGid(gid, level, 0, heroUpgrade);
    }

    /// <summary>
    /// Copies the reward into a fresh PBViewUserReward; viewReward is also what OnClick checks, so
    /// slots never refreshed this way ignore taps.
    /// </summary>
    public void RefreshRewardItem(view.PBViewReward reward, bool showNumZero = false)
    {        
        // Each call creates a new PBViewUserReward, so later changes to the caller's PBViewReward
        // do not affect the slot.
        viewReward = new view.PBViewUserReward();
        viewReward.type = reward.type;
        viewReward.count = reward.count;
        viewReward.level = reward.level;
        this.showNumZero = showNumZero;
        RefreshItem(viewReward);
    }

    /// <summary>
    /// Count is not copied, so equipment slots show no number unless showNumZero is set.
    /// </summary>
    public void RefreshEquipItem(view.PBViewEquip viewEquip)
    {
        // viewEquip.gid becomes the type, so DataSysUser.IsEquip routes the reward into the
        // equipment branch.
        viewReward = new view.PBViewUserReward();
        viewReward.type = viewEquip.gid;
        viewReward.level = viewEquip.level;
        // ViewEquip must be assigned before RefreshItem, because the equipment branch reads
        // mViewEquip for the name suffix and the refine sprite.
        ViewEquip = viewEquip;
        RefreshItem(viewReward);
    }

    /// <summary>
    /// Overloads that set outerHeroUpgrade, outerHeroUpStar or outerHeroQuality leave them set;
    /// later hero refreshes on the same slot reuse them until reset.
    /// </summary>
    public void RefreshItem(view.PBViewUserReward reward)
    {
        // The reward is stored before any early return, so OnClickNotify gets this gid even when
        // its config is missing.
        this.reward = reward;

        if (baseType == null)
            CopyField();

        // Clearing must run first: each branch fills only the parts it cares about.
        ClearItemInfoForAltar();

        if (null != SoulIcon)
        {
            // The soul marker follows the gid on every refresh, independent of which branch runs
            // later.
            SoulIcon.gameObject.SetActive(DataSysUser.IsSoul(reward.type));
        }

        if (null != EquipFragmentIcon)
        {
            // One shared marker covers four fragment families: equipment, gem, artifact and
            // formation fragments.
            EquipFragmentIcon.gameObject.SetActive(
                DataSysUser.IsEquipFragment(reward.type)
                || ((GlobalType)reward.type).IsGemFragment()
                || DataSysUser.IsArtifactFragment(reward.type)
                || ((GlobalType)reward.type).IsFormationFragment());
        }

        if (null != ArtifactBoarder)
        {
            // The border is hidden by default. The artifact and artifact fragment branches turn it
            // back on.
            ArtifactBoarder.SetActive(false);
        }

        distinctionLevel = -1;
        // The first matching test wins, so the order of this chain matters. The fixed gids are
        // compared only after every family test has failed.
        if (DataSysUser.IsEquip(reward.type))
        {
            var equipConf = App.Game.ConfigureMgr.GetEquipConf(reward.type);
            if (null == equipConf)
            {
                // An unknown config returns before RefreshIcon, so the slot stays cleared rather
                // than showing the previous gid.
                return;
            }
            Icon.atlas = IconAtlas;
            iconName = equipConf.icon;
            // Example: name "Sword" with equip star 2 gives "Sword+2"; without a PBViewEquip only
            // the name shows.
            itemName = MultilanguageMgr.GetMutiText(equipConf.nameId) + (mViewEquip == null ? string.Empty : mViewEquip.star > 0 ? "+" + mViewEquip.star.ToString() : string.Empty);
            quality = equipConf.quality;
            needShowStar = false;
            // The equipment level comes from the reward. For example, level 9 is shown as "Lv.10".
            viewLevel = reward.level;

            if (SpEquipRefineLv != null && mViewEquip != null)
            {
                SpEquipRefineLv.atlas = AtlasUI;
                // GetConfLegends returns an indexable collection, and mViewEquip.legend selects
                // the entry whose legendLv picks the refine icon.
                SpEquipRefineLv.spriteName =
                    UIUtils.GetEquipRefineICONByLevel(
                        PBViewEquipExtension.GetConfLegends(mViewEquip)[mViewEquip.legend].legendLv);
            }

            if (LevelDistinctive != null)
            {
                // The localized format string receives the config's distinctionLv as its single
                // argument.
                LevelDistinctive.text = string.Format(
                    MultilanguageMgr.GetMutiText("text_2059"), equipConf.distinctionLv);
            }
        }
        else if (DataSysUser.IsGem(reward.type))
        {
            // A gem shows its own icon, name and quality from the gem config.
            var gemConf = App.Game.ConfigureMgr.GetGemConf(reward.type);
            if (null == gemConf) 
            { 
                return; 
            }
            iconName = gemConf.icon;
            itemName = MultilanguageMgr.GetMutiText(gemConf.nameId);
            quality = gemConf.quality;
            needShowStar = false;
            Icon.atlas = IconAtlas;
        }
        else if (((GlobalType)reward.type).IsGemFragment())
        {
            // A gem fragment shows the icon and quality of its parent gem (gemGid) together with
            // the fragment's own name.
            var gemFragmentConf =App.Game.ConfigureMgr.GetGemFragmentConf(reward.type);
            // The fragment config is dereferenced without a null check, unlike the gem branch.
            var gemConf = App.Game.ConfigureMgr.GetGemConf(gemFragmentConf.gemGid);
            if (null == gemConf)
            {
                return;
            }
            iconName = gemConf.icon;
            itemName = MultilanguageMgr.GetMutiText(gemFragmentConf.nameId);
            quality = gemConf.quality;
            needShowStar = false;
            Icon.atlas = IconAtlas;
        }
        else if (((GlobalType)reward.type).IsFormation())
        {
            // A formation takes its icon, name and quality from its config and draws them with
            // ArtifactAtlas.
            var formationConf = App.Game.ConfigureMgr.GetFormationConf(reward.type);
            iconName = formationConf.icon;
            itemName = MultilanguageMgr.GetMutiText(formationConf.nameId);
            quality = formationConf.quality;
            needShowStar = false;
            Icon.atlas = ArtifactAtlas;
        }
        else if (((GlobalType)reward.type).IsFormationFragment())
        {
            var formationConf = App.Game.ConfigureMgr.GetFormationFragmentConf(reward.type);
            // A formation fragment shows the merged formation's icon and quality together with the
            // fragment's own name.
            var mergeFormation = App.Game.ConfigureMgr.GetFormationConf(formationConf.mergeFormationGid);
            iconName = mergeFormation.icon;
            itemName = MultilanguageMgr.GetMutiText(formationConf.nameId);
            quality = mergeFormation.quality;
            needShowStar = false;
            Icon.atlas = ArtifactAtlas;
        }
        else if (DataSysUser.IsHero(reward.type))
        {
            // Heroes share the warrior config table with monsters. The family tests decide which
            // branch reads it.
            var heroConf = App.Game.ConfigureMgr.GetWarriorConf(reward.type);

            if (null == heroConf)
            {
                return;
            }

            Icon.atlas = HeadAtlas;
            iconName = heroConf.icon;
            var dataUser = App.Game.DataSysMgr.GetDataSys((int)GlobalType.DATASYS_USER) as DataSysUser;
            // GetQuality supplies the default, and a non -1 outerHeroQuality replaces it.
            quality = heroConf.GetQuality();
            if (outerHeroQuality != -1)
                quality = outerHeroQuality;
            if (outerHeroUpgrade != -1)
            {
                heroUpgrade = outerHeroUpgrade;
                //主角的设置会同时刷新，这种情况下，规定主角的等级由现有主角的决定。
                viewLevel = reward.level;
            }
            else
            {
                // The search returns the first owned hero whose gid equals the reward type, or
                // null if there is none.
                var heroView = dataUser.ViewUser.heroes.Find(delegate(view.PBViewHero hero){
                    return hero.gid == reward.type;
                });
                // The hero is not owned, so no level is shown and upgrade is 0.
                if (heroView == null)
                //刷新了主角英雄
                {
                    viewLevel = -1;
                    heroUpgrade = 0;
                }
                else
                {
                    viewLevel = heroView.level;
                    heroUpgrade = heroView.upgrade;
                }


            }
            if (outerHeroUpStar != -1)
                heroStar = outerHeroUpStar;
            else
                heroStar = dataUser.GetHeroStarByGid(reward.type);
            // Example: upgrade 3 appends " + 3" to the hero name; 0 appends nothing.
            itemName = MultilanguageMgr.GetMutiText(heroConf.nameId) + (heroUpgrade != 0 ? " + " + heroUpgrade.ToString() : string.Empty);
            // Only the hero branch sets needShowStar, so RefreshStar runs only for hero gids.
            needShowStar = true;
        }
        else if (((GlobalType)reward.type).IsMonster())
        {
            // A monster draws from HeadAtlas and uses the reward level.
            var monsterConf = App.Game.ConfigureMgr.GetWarriorConf(reward.type);

            if (null == monsterConf)
            {
                return;
            }
            iconName = monsterConf.icon;
            Icon.atlas = HeadAtlas;
            itemName = MultilanguageMgr.GetMutiText(monsterConf.nameId);
            quality = monsterConf.quality;
            viewLevel = reward.level;

            if (Level != null)
            {
                // The Level label is activated and tinted by quality. Nothing in this class
                // deactivates it afterwards.
                Level.gameObject.SetActive(true);
                Level.color = UIUtils.GetQualityColor(quality);
            }
        }
        else if (DataSysUser.IsSoul(reward.type))
        {
            var soulConf = App.Game.ConfigureMgr.GetSoulConf(reward.type);
            if (null == soulConf)
            {
                return;
            }
            // A soul borrows its portrait and quality from the hero that soul recruits. The soul
            // config supplies only the name.
            var heroConf = App.Game.ConfigureMgr.GetWarriorConf(soulConf.recruitHeroId);
            if (null == heroConf)
            {
                return;
            }
            var dataUser = App.Game.DataSysMgr.GetDataSys((int)GlobalType.DATASYS_USER) as DataSysUser;
            // The main character's portrait depends on the player's sex rather than the config
            // icon.
            if (heroConf.IsMainCharacter())
            {
                iconName = UIUtils.GetUserHeroIconName(dataUser.ViewUser.userInfo.sex);
            }
            else
            {
                iconName = heroConf.icon;
            }
            itemName = MultilanguageMgr.GetMutiText(soulConf.nameId);
            quality = heroConf.GetQuality();
            // The soul's upgrade and star come from user data. Stars are not drawn, but heroStar
            // still sets HeroStarSprite in RefreshIcon.
            heroUpgrade = dataUser.GetSoulUpgradeByGid(reward.type);
            heroStar = dataUser.GetSoulStarByGid(reward.type);
            needShowStar = false;
            Icon.atlas = HeadAtlas;
        }
        else if(DataSysUser.IsArtifact(reward.type))
        {
            var artifactConf = App.Game.ConfigureMgr.GetArtifactConf(reward.type);
            if (null == artifactConf)
            {
                return;
            }
            iconName = artifactConf.icon;
            itemName = MultilanguageMgr.GetMutiText(artifactConf.nameId);
            quality = artifactConf.quality;
            needShowStar = false;
            Icon.atlas = ArtifactAtlas;

            // Only artifacts whose config type is 3 show ArtifactBoarder. All other artifacts
            // leave it hidden from the earlier reset.
            if (artifactConf.type == 3)
            {
                if (null != ArtifactBoarder)
                {
                    ArtifactBoarder.SetActive(true);
                }
            }
            // Artifacts show a level, while scrolls and fragments do not.
            viewLevel = reward.level;
        }
        else if (((GlobalType)reward.type).IsScroll())
        {
            var scrollConf = App.Game.ConfigureMgr.GetScrollConf(reward.type);
            if (null == scrollConf)
            {
                return;
            }
            // A scroll draws from ArtifactAtlas but keeps the border hidden.
            iconName = scrollConf.icon;
            itemName = MultilanguageMgr.GetMutiText(scrollConf.nameId);
            quality = scrollConf.quality;
            needShowStar = false;
            Icon.atlas = ArtifactAtlas;

            if (null != ArtifactBoarder)
            {
                ArtifactBoarder.SetActive(false);
            }
        }
        else if (DataSysUser.IsArtifactFragment(reward.type))
        {
            var fragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(reward.type);
            if (null == fragmentConf)
            {
                return;
            }
            var isArtifact = true;
            // A fragment can merge into a scroll or an artifact; only artifact fragments of type 3
            // skip the border, scroll fragments keep it.
            if (DataSysUser.IsScorll(fragmentConf.synthesisArtifactGid))
            {
                var scrollConf = App.Game.ConfigureMgr.GetScrollConf(fragmentConf.synthesisArtifactGid);
                // A fragment's quality and border follow its synthesis target, while its icon and
                // name come from the fragment config.
                quality = scrollConf.quality;
            }
            else
            {
                var artifactConf = App.Game.ConfigureMgr.GetArtifactConf(fragmentConf.synthesisArtifactGid);
                quality = artifactConf.quality;
                isArtifact = artifactConf.type == 3;
            }
            iconName = fragmentConf.icon;
            itemName = MultilanguageMgr.GetMutiText(fragmentConf.nameId);
            needShowStar = false;
            Icon.atlas = ArtifactAtlas;
            // A cutId above 0 later crops the icon to that piece, after RefreshIcon has set the
            // sprite.
            artFragmentPieceIndex = fragmentConf.cutId;

            if (isArtifact)
            {
                if (null != ArtifactBoarder)
                {
                    ArtifactBoarder.SetActive(true);
                }
            }
        }
        else if (DataSysUser.IsItem(reward.type))
        {
            // An item takes its icon, name and quality straight from the item config and draws
            // them with ItemAtlas.
            var itemConf = App.Game.ConfigureMgr.GetItemConf(reward.type);
            // A missing item config does not return: earlier iconName, itemName and quality remain
            // and are redrawn.
            if (null != itemConf)
            {
                Icon.atlas = ItemAtlas;
                quality = itemConf.quality;
                iconName = itemConf.icon;
                itemName = MultilanguageMgr.GetMutiText(itemConf.nameId);
                needShowStar = false;
            }
        }
        else if (((GlobalType)reward.type).IsEquipFragment())
        {
            var equipFragmentConf = App.Game.ConfigureMgr.GetEquipFragmentConf(reward.type);
            if (null == equipFragmentConf)
            {
                return;
            }
            // An equipment fragment shows its parent equipment's icon and quality with the
            // fragment's own name. Unlike the equipment branch, it shows no level.
            var eqipConf = App.Game.ConfigureMgr.GetEquipConf(equipFragmentConf.equipGid);
            Icon.atlas = IconAtlas;
            iconName = eqipConf.icon;
            itemName = MultilanguageMgr.GetMutiText(equipFragmentConf.nameId);
            quality = eqipConf.quality;
            needShowStar = false;
        }
        else if(((GlobalType)reward.type).IsSkill())
        {
            // Skills always use quality 1, whatever the skill config contains.
            var skillConf = App.Game.ConfigureMgr.GetSkillConf(reward.type);
            if (null == skillConf)
            {
                return;
            }
            Icon.atlas = SkillAtlas;
            iconName = skillConf.icon;
            itemName = MultilanguageMgr.GetMutiText(skillConf.nameId);
            quality = 1;
            needShowStar = false;
        }
        else if (GlobalTypeExtension.IsRunes((GlobalType)reward.type))
        {
            var runeSys = App.Game.DataSysMgr.GetDataSys((int)GlobalType.DATASYS_RUNE) as DataSysRune;
            var runeConf = App.Game.ConfigureMgr.GetRuneConf(reward.type);
            if (runeConf == null)
                return;
            // Runes leave needShowStar at the false set by ClearItemInfoForAltar and set no level.
            Icon.atlas = IconAtlas;
            quality = runeConf.quality;
            iconName = runeConf.icon;
            itemName = MultilanguageMgr.GetMutiText(runeConf.nameId);
        }
        else if (((GlobalType)reward.type).IsGuideTaskItem())
        { 
            // Guide task items show only an icon, with an empty name and fixed quality 1.
            var guideTaskConf = App.Game.ConfigureMgr.GetGuideTaskConf(reward.type);
            if (null == guideTaskConf)
            {
                return;
            }
            Icon.atlas = ItemAtlas;
            quality = 1;
            iconName = guideTaskConf.icon;
            itemName = string.Empty;
        }
        else if (reward.type == 98000001)
        {
            Icon.atlas = AtlasCommon;
            iconName = "ui_common_icon_money";
            itemName = UIUtils.GetConsumableItemsString(reward.type);
            quality = 3;
        }
        else if (reward.type == 98000005)
        {
            Icon.atlas = AtlasCommon;
            iconName = "ui_common_icon_star_jianyan1";
            itemName = UIUtils.GetConsumableItemsString(reward.type);
            quality = 1;
        }
        else if (reward.type == 98000016)
        {
            Icon.atlas = AtlasCommon;
            iconName = "ui_common_icon_expedition";
            // This gid takes its name from the localized text key instead of
            // GetConsumableItemsString.
            itemName = MultilanguageMgr.GetMutiText("text_1695");;
            quality = 1;
        }
        else if (reward.type == 98000002 || reward.type == 98000003)
        {
            // These two gids share one sprite, quality and naming path.
            Icon.atlas = AtlasCommon;
            iconName = "ui_common_icon_mojo";
            itemName = UIUtils.GetConsumableItemsString(reward.type);
            quality = 4;
        }
        else if (reward.type == 98000008)
        {
            Icon.atlas = AtlasCommon;
            iconName = "ui_common_icon_hero_medal";            
            itemName = UIUtils.GetConsumableItemsString(reward.type);
            quality = 1;
        }
        else if (reward.type == 98000009)
        {
            Icon.atlas = AtlasCommon;
            iconName = "ui_common_icon_pvp_medal";
            itemName = UIUtils.GetConsumableItemsString(reward.type);
            quality = 4;
        }
        else if (reward.type == 99999999)
        {
            // This gid shows the sprite with an empty name and quality 1.
            Icon.atlas = AtlasCommon;
            iconName = "ui_common_ask";
            itemName = string.Empty;
            quality = 1;
        }
        else if (reward.type == 98000014)
        {
            Icon.atlas = AtlasCommon;
            iconName = "ui_common_icon_lianmeng"; 
            itemName = UIUtils.GetConsumableItemsString(reward.type);
            quality = 4;
        }
        else if (reward.type == 98000017)
        {
            Icon.atlas = AtlasCommon;
            iconName = "ui_common_icon_shenqihuobi";
            itemName = UIUtils.GetConsumableItemsString(reward.type);
            quality = 5;
        }
        // Count is taken for every gid, including ones that returned nothing above since those
        // exit before here.
        number = reward.count;

        // A gid that matches no branch also reaches this point. It redraws the previous iconName,
        // itemName and quality with the new count.
        refreshStarNotQuality = false;
        if (IconBackGoundTex != null)
        {
            // IconBackGoundTex is pointed at AtlasCommon before RefreshIcon sets its sprite, which
            // is looked up in that atlas.
            IconBackGoundTex.atlas = AtlasCommon;
        }
        RefreshIcon();

        if (DataSysUser.IsArtifactFragment(reward.type) && artFragmentPieceIndex > 0)
        {
            // The crop needs the sprite that RefreshIcon has just set, so this call must come
            // after it.
            UIUtils.ChangeArtifactIconByIndex(ref Icon, artFragmentPieceIndex);
        }
    }
    public void SetLvVisible(bool visible)
    {
        // SetLvVisible toggles only the label component's enabled flag. The GameObject's active
        // state, which the monster branch sets, is left unchanged.
        Level.enabled = visible;
    }

    public void SetNumberVisible(bool visible)
    {
        // SetNumberVisible toggles only the UILabel component, so text written later stays hidden
        // while it is disabled.
        NumText.enabled = visible;
    }

    /// <summary>
    /// RefreshIcon reads only cached fields and writes to each widget that is wired, skipping any
    /// that are null.
    /// </summary>
    private void RefreshIcon()
    {
        if (null != Icon)
        {
            Icon.spriteName = iconName;
        }
        if (null != IconBackGound)
        {
            IconBackGound.atlas = AtlasCommon;
            // The frame sprite name comes from quality. For example, a gem of quality 4 gets the
            // quality-4 frame.
            IconBackGound.spriteName = UIUtils.GetUserPlayerFrameByQuality(quality);
        }

        if (null != IconBackGoundTex)
        {
            IconBackGoundTex.atlas = AtlasCommon;
            IconBackGoundTex.spriteName = "ui_common_item_bg_flash";
            // The background sprite stays fixed, and only its colour varies with quality.
            IconBackGoundTex.color = UIUtils.GetBackgroundTextureByQuality(quality);
            // The colour is set directly on the sprite, so SetDirty is called to make the widget
            // rebuild with the new colour.
            IconBackGoundTex.SetDirty();
        }

        if (null != IconDecoration)
        {
            if (refreshStarNotQuality)
            {
                // The hero-grade decoration is chosen from heroUpgrade, but only while
                // refreshStarNotQuality is true.
                IconDecoration.spriteName = UIUtils.GetFrameDecorationByHeroGrade(heroUpgrade);
            }
            else if (distinctionLevel != -1)
            {

                // The equipment decoration uses quality together with distinctionLevel.
                IconDecoration.spriteName = UIUtils.GetFrameDecorationForEquip(quality, distinctionLevel);
            }
            else
            {
                // A sprite named "null" is used to show no decoration.
                IconDecoration.spriteName = "null";
            }
        }

        if (null != HeroStarSprite)
        {
            // HeroStarSprite is updated for every gid, using whatever heroStar the last hero or
            // soul refresh left.
            HeroStarSprite.spriteName = UIUtils.GetStarSpriteByHeroStar(heroStar);
        }

        if (null != NumText)
        {
            // showNumModel is 0 unless a subclass changes it.
            switch (showNumModel)
            {
                case 0:
                    if (showNumZero)
                    {
                        // With showNumZero set, every count is shown. For example, 0 shows "0",
                        // and equipment from RefreshEquipItem also shows "0".
                        NumText.text = number.ToString();
                    }
                    else
                    {
                        // By default a count of 0 or 1 is hidden; example 5 shows "5", 1 shows
                        // nothing.
                        NumText.text = number > 1 ? number.ToString() : string.Empty;
                    }
                    break;
                case 1:
                    // Example: count 3 with showNeededNum 10 shows "3/10"; a negative count blanks
                    // it.
                    NumText.text = number >= 0 ? number.ToString() + "/" + showNeededNum.ToString() : string.Empty;
                    break;
            }
        }

        if (null != NameText)
        {
            if (refreshStarNotQuality)
            {
                NameText.color = UIUtils.GetTextColorByHeroGrade(heroUpgrade);
            }
            else
            {
                // The name colour follows the same quality value that chose the frame and tint.
                NameText.color = UIUtils.GetTextColorByHeroQuality(quality);
            }
            NameText.text = itemName;
        }
        if (null != Level)
        {
            // For example, viewLevel 4 shows "Lv.5". When viewLevel is -1, the blank text from
            // ClearItemInfoForAltar remains.
            if (viewLevel != -1)
                Level.text = "Lv." + (viewLevel + 1);
        }

        if (needShowStar)
        {
            // heroStar is passed as the parameter, so the star count matches HeroStarSprite.
            RefreshStar(heroStar);
        }
    }

    /// <summary>
    /// Parameter is the hero star value; stars shown are one more, so star 0 draws one star.
    /// </summary>
    private void RefreshStar(int quality)
    {
        // Without GoIconView no stars are drawn. When it is wired, it must carry a RichIconView.
        if (null == GoIconView)
            return;
        var icView = GoIconView.GetComponent<RichIconView>();
        // The old stars are removed before SetStarCount, so repeated refreshes do not stack them.
        // For example, star 2 ends with exactly three star children.
        icView.GridStar.gameObject.RemoveAllChildren();
        icView.SetStarCount(quality + 1);
    }

    /// <summary>
    /// GetQualityColor forwards to UIUtils.GetQualityColor without changing the value.
    /// </summary>
    private Color GetQualityColor(int Quality)
    {
        return UIUtils.GetQualityColor(Quality);
    }

    /// <summary>
    /// OnClickNotify, when set, replaces the default tips; heroes pass their upgrade so the tips
    /// match the shown grade.
    /// </summary>
    void OnClick()
    {
        // viewReward is set only by RefreshRewardItem and RefreshEquipItem. A slot drawn only
        // through RefreshItem does not react to taps.
        if (ShowItemInfoOnClick && viewReward != null)
        {
            if (OnClickNotify != null)
            {
                // The callback receives reward.type, which equals viewReward.type when the slot
                // was filled through one of the overloads.
                OnClickNotify(reward.type);
            }
            else
            {
                if (DataSysUser.IsHero(reward.type))
                {
                    // heroUpgrade holds the value from the last hero refresh, so the tips show the
                    // grade drawn in the name.
                    UIUtils.OnIconClickShowTips(viewReward.type, viewReward.level, false, heroUpgrade, 0);
                }
                else
                {
                    // For non-hero gids, the tips receive 0 for both trailing values.
                    UIUtils.OnIconClickShowTips(viewReward.type, viewReward.level, false, 0, 0);
                }
            }
        }
    }
}
