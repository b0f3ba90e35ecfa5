/*
 * Builds one post-battle reward icon from a BattleResultInfo. InitResultInfo stores the info and
 * toggles the marker objects from gid tests alone. It then walks a chain of gid type tests to pick
 * the atlas, sprite, quality and localized name, and finally applies the quality frames and the
 * count label. OnClick reuses the stored info to open the tip for the same gid and level. Awake
 * copies references from an XDataBattleResultItem on the same object when there is one, so
 * InitResultInfo works with those references or with the ones set in the inspector.
 */
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2;
using UnityEngine;
using App = LittleEmpire2.App;

/// <summary>
/// One reward icon after a battle. The gid decides the atlas, sprite, quality frame and label.
/// </summary>
public class BattleResultItem : MonoBehaviour
{
    /// <summary>
    /// Atlases are picked by gid type. Warriors and souls use HeadAtlas; items, currency and
    /// unknown gids use RalrorexAtlas; gems, equipment and their fragments use IconAtlas;
    /// artifacts, scrolls and artifact fragments use ArtifactAtlas.
    /// </summary>
    public UIAtlas HeadAtlas;
    public UIAtlas RalrorexAtlas;
    public UIAtlas IconAtlas;
    public UIAtlas ArtifactAtlas;
    public UILabel NumberLabel;
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    /// <summary>
    /// These markers are optional: each one is touched only when it is assigned, so a prefab can
    /// leave any of them null.
    /// </summary>
    public GameObject SoulIcon;
    public GameObject EquipIcon;
    public GameObject ArtfactOutLine;
    public GameObject Star;
    public GameObject StarParent;
    /// <summary>
    /// When set, the label shows only the count part, and it shows nothing at all for a count of 1
    /// or less.
    /// </summary>
    public bool DontShowNumWithName = false;
    public GameObject UsableIndicator;
    /// <summary>
    /// Written by InitResultInfo and read by OnClick, so a click depends on InitResultInfo having
    /// run first.
    /// </summary>
    private BattleResultInfo info;


    void Start()
    {
    }

    void Update()
    {
    }

    void OnClick()
    {
        // Only the stored gid and level vary; the remaining arguments are always false, 0 and 0.
        UIUtils.OnIconClickShowTips(info.Gid, info.Level, false, 0, 0);
    }

    public void InitResultInfo(BattleResultInfo info)
    {
        this.info = info;

        // Defaults are used when no branch sets them: quality 1, no name, background on.
        bool hasBgTex = true;
        int quality = 1;
        string name = string.Empty;

        // Marker visibility depends only on the gid, apart from the branch chain below. An
        // artifact fragment therefore lights both EquipIcon and ArtfactOutLine.
        if (null != SoulIcon)
        {
            SoulIcon.gameObject.SetActive(DataSysUser.IsSoul(info.Gid));
        }
        if (null != EquipIcon)
        {
            EquipIcon.gameObject.SetActive(DataSysUser.IsEquipFragment(info.Gid) || ((GlobalType)info.Gid).IsGemFragment() || DataSysUser.IsArtifactFragment(info.Gid));
        }
        if (null != ArtfactOutLine)
        {
            ArtfactOutLine.gameObject.SetActive(DataSysUser.IsArtifact(info.Gid) || DataSysUser.IsArtifactFragment(info.Gid));
        }
        if (null != UsableIndicator)
        {
            // The indicator follows the game-logic check of whether this gid is needed right now.
            UsableIndicator.SetActive(GameLogicUtil.NeedThisItemRightNow(info.Gid));
        }

        // Branch order matters: a gid matching several tests takes the first matching branch. For
        // example, artifact fragments reach their branch only when they are not artifacts or
        // scrolls.
        if (DataSysUser.IsWarrior(info.Gid))
        {
            // If the warrior config is missing, the atlas and sprite keep whatever a previous call
            // set, and quality stays 1 with an empty name.
            var conf = App.Game.ConfigureMgr.GetWarriorConf(info.Gid);
            if (null != conf)
            {
                Icon.spriteName = conf.icon;
                if (null != conf)
                {
                    Icon.atlas = HeadAtlas;
                    quality = conf.GetQuality();
                    name = MultilanguageMgr.GetMutiText(conf.nameId);
                }
            }
        }

        else if (DataSysUser.IsItem(info.Gid))
        {
            // Items take their quality straight from the item config, unlike fragments, which
            // borrow it from what they belong to.
            var conf = App.Game.ConfigureMgr.GetItemConf(info.Gid);
            if (null != conf)
            {
                Icon.atlas = RalrorexAtlas;
                Icon.spriteName = conf.icon;
                name = MultilanguageMgr.GetMutiText(conf.nameId);
                quality = conf.quality;
            }
        }
        else if (DataSysUser.IsGem(info.Gid))
        {
            var conf = App.Game.ConfigureMgr.GetGemConf(info.Gid);
            if (null != conf)
            {
                Icon.atlas = IconAtlas;
                Icon.spriteName = conf.icon;
                name = MultilanguageMgr.GetMutiText(conf.nameId);
                quality = conf.quality;
            }
        }
        else if (DataSysUser.IsGemFrag(info.Gid))
        {
            // The gem config is read and used before the null check on the fragment config, so a
            // missing entry fails here rather than being skipped.
            var gemFragConf = App.Game.ConfigureMgr.GetGemFragmentConf(info.Gid);
            // A gem fragment shows the parent gem's icon and quality, but the fragment's own name.
            var conf = App.Game.ConfigureMgr.GetGemConf(gemFragConf.gemGid);
            if (null != gemFragConf)
            {
                Icon.atlas = IconAtlas;
                Icon.spriteName = conf.icon;
                name = MultilanguageMgr.GetMutiText(gemFragConf.nameId);
                quality = conf.quality;
            }
        }
        else if (DataSysUser.IsEquip(info.Gid))
        {
            var conf = App.Game.ConfigureMgr.GetEquipConf(info.Gid);
            if (null != conf)
            {
                Icon.atlas = IconAtlas;
                Icon.spriteName = conf.icon;
                quality = conf.quality;
                name = MultilanguageMgr.GetMutiText(conf.nameId) + string.Empty;
            }
        }
        else if (DataSysUser.IsSoul(info.Gid))
        {
            // Soul checks come after the warrior, item, gem and equipment branches, so a soul gid
            // that also passes an earlier test never reaches this branch.
            var conf = App.Game.ConfigureMgr.GetSoulConf(info.Gid);
            if (null != conf)
            {
                Icon.atlas = HeadAtlas;
                Icon.spriteName = conf.icon;
                quality = conf.quality;
                name = MultilanguageMgr.GetMutiText(conf.nameId);
            }
        }
        else if (DataSysUser.IsArtifact(info.Gid))
        {
            var conf = App.Game.ConfigureMgr.GetArtifactConf(info.Gid);
            if (null != conf)
            {
                Icon.atlas = ArtifactAtlas;
                Icon.spriteName = conf.icon;
                quality = conf.quality;
                name = MultilanguageMgr.GetMutiText(conf.nameId);
            }
        }
        else if (DataSysUser.IsScorll(info.Gid))
        {
            var conf = App.Game.ConfigureMgr.GetScrollConf(info.Gid);
            if (null != conf)
            {
                Icon.atlas = ArtifactAtlas;
                Icon.spriteName = conf.icon;
                quality = conf.quality;
                name = MultilanguageMgr.GetMutiText(conf.nameId);
            }
        }
        else if (DataSysUser.IsArtifactFragment(info.Gid))
        {
            var artifactFragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(info.Gid);

            // Fragment quality is taken from the scroll or artifact it combines into, not from the
            // fragment itself.
            int tmpQuality = 0;
            // The combine target is first tested as a scroll; any other target is read as an
            // artifact config.
            if (DataSysUser.IsScorll(artifactFragmentConf.synthesisArtifactGid))
            {
                var conf = App.Game.ConfigureMgr.GetScrollConf(artifactFragmentConf.synthesisArtifactGid);             
                tmpQuality = conf.quality;
            }
            else
            {
                var conf = App.Game.ConfigureMgr.GetArtifactConf(artifactFragmentConf.synthesisArtifactGid);            
                tmpQuality = conf.quality;
            }

            if (null != artifactFragmentConf)
            {
                Icon.atlas = ArtifactAtlas;
                Icon.spriteName = artifactFragmentConf.icon;
                quality = tmpQuality;
                name = MultilanguageMgr.GetMutiText(artifactFragmentConf.nameId);

                // The atlas and sprite are set first because this call adjusts the icon for the
                // fragment's cutId.
                UIUtils.ChangeArtifactIconByIndex(ref Icon, artifactFragmentConf.cutId);
            }
        }


        else if (((GlobalType)info.Gid).IsEquipFragment())
        {
            // Equipment fragments show the parent equipment's icon and quality under the
            // fragment's own name. None of the config lookups here is null-checked.
            var fragConf = App.Game.ConfigureMgr.GetEquipFragmentConf(info.Gid);
            var conf = App.Game.ConfigureMgr.GetEquipConf(fragConf.equipGid);
            Icon.atlas = IconAtlas;
            Icon.spriteName = conf.icon;
            name = MultilanguageMgr.GetMutiText(fragConf.nameId);
            quality = conf.quality;
        }

        else if (info.Gid == (int)GlobalType.POWER)
        {
            // Currency-like rewards keep the default quality 1 and the empty name, so 500 of them
            // show just "x500". They also turn hasBgTex off, which hides both background sprites
            // below.
            Icon.atlas = RalrorexAtlas;
            Icon.spriteName = "icon_gold";
            hasBgTex = false;
        }
        else if (info.Gid == (int)GlobalType.VIT)
        {
            Icon.atlas = RalrorexAtlas;
            Icon.spriteName = "icon_fatigue";
            hasBgTex = false;
        }
        else if (info.Gid == (int)GlobalType.CREDIT)
        {
            Icon.atlas = RalrorexAtlas;
            Icon.spriteName = "ui_common_icon_mojo";
            hasBgTex = false;
        }
        else if (info.Gid == (int)GlobalType.HERO_PIECE)
        {
            Icon.atlas = RalrorexAtlas;
            Icon.spriteName = "icon_rank9";
            hasBgTex = false;
        }

        else
        {
            // Unknown gids fall back to a generic icon but keep the background frame.
            Icon.atlas = RalrorexAtlas;
            Icon.spriteName = "icon_technology2";
        }

        if (null != IconBackGound)
        {
            // The frame is renamed from the quality even when it is about to be hidden. A POWER
            // reward therefore gets the quality-1 sprite name, but the sprite is disabled.
            IconBackGound.spriteName = UIUtils.GetSpriteNameByQuality(quality);
            IconBackGound.enabled = hasBgTex;
        }

        if (null != IconBackGoundTex)
        {
            // Both background sprites share the same quality and visibility, so they always appear
            // or hide together.
            IconBackGoundTex.spriteName = UIUtils.GetBackgroundNameByQuality(quality);
            IconBackGoundTex.enabled = hasBgTex;
        }

        if (null != Star)
        {
            // The star refresh runs only when a star template is assigned.
            RefreshIconStar(quality);
        }
        if (DontShowNumWithName)
        {
            // Clearing the name here leaves only the "x" and count for the label step below.
            name = string.Empty;
        }

        // A count of 1 or less shows only the name; 5 shows name + "x5", or just "x5" when
        // DontShowNumWithName is set.
        if (info.Num > 1)
        {
            NumberLabel.text = name + "x" + info.Num.ToString();
        }
        else
        {
            NumberLabel.text = name;
        }
    }

    private void RefreshIconStar(int Quality)
    {
    }

    private void AddStar(Vector3 pos, int index, GameObject StarParent, GameObject Star, bool enableTween)
    {
        // The star template is cloned and activated, so the template itself can stay inactive in
        // the prefab.
        GameObject starObj = GameObject.Instantiate(Star) as GameObject;
        starObj.SetActive(true);
        // Assigning transform.parent keeps the world transform, so the local scale and position
        // are reset afterwards to place the clone inside StarParent.
        starObj.transform.parent = StarParent.transform;
        starObj.transform.localScale = Vector3.one;
        // Only the x offset is scaled: x 100 becomes 40, and y and z stay the same.
        starObj.transform.localPosition = new Vector3(pos.x * 0.4f, pos.y, pos.z);
    }

    void Awake()
    {
        // When the data component exists, its values replace every inspector reference, as well as
        // DontShowNumWithName and this component's enabled state.
        XDataBattleResultItem md = this.GetComponent<XDataBattleResultItem>();
        if (null != md)
        {
            this.enabled = md.enabled;
            HeadAtlas = md.HeadAtlas;
            RalrorexAtlas = md.RalrorexAtlas;
            IconAtlas = md.IconAtlas;
            ArtifactAtlas = md.ArtifactAtlas;
            NumberLabel = md.NumberLabel;
            Icon = md.Icon;
            IconBackGoundTex = md.IconBackGoundTex;
            IconBackGound = md.IconBackGound;
            SoulIcon = md.SoulIcon;
            EquipIcon = md.EquipIcon;
            ArtfactOutLine = md.ArtfactOutLine;
            Star = md.Star;
            StarParent = md.StarParent;
            DontShowNumWithName = md.DontShowNumWithName;
            UsableIndicator = md.UsableIndicator;
        }
    }
}
