/*
 * Shows one icon card for a hero, artifact, equipment or hero talent in the artifact screens: an
 * avatar, a quality frame and background tint, a name and an effect text, plus two description
 * lines for talents. Each Set method fills the shared widgets from a different config type. While
 * ArtifactSingleListFrame is open, SetArtifact and SetEquip grey the card through SetGrey when the
 * hero does not meet the requirement. Awake takes the widget references from
 * XDataArtifactComposeEffectItem and records the starting name and effect colours that SetGrey
 * restores. Only SetEquip stores a config for OnClick, which opens the equipment fragment source
 * frame.
 */
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;
using view;

using System.Text;
using System;
using System.Collections.Generic;


public class ArtifactComposeEffectItem : MonoBehaviour
{
    public UISprite AvatarSprite;                  //icon
    public UISprite FrameSprite;                   //品级框
    public UISprite SpTexture;                     //装备图标背景
    public UILabel NameLabel;                      //名字
    public UILabel EffectLabel;                    //具体描述
    public UITable TableDescs;                     //描述的table
    public UILabel DescLabel1;                     //英雄的描述
    public UILabel DescLabel2;                     //天赋的描述

    /// <summary>
    /// Only SetEquip sets this, and only with a non-null config. OnClick does nothing while it is
    /// null.
    /// </summary>
    PBEquipConf mEquipConf;
    /// <summary>
    /// These colours are captured in Awake from EffectLabel and NameLabel. SetGrey restores them
    /// when a card is not grey.
    /// </summary>
    private Color orgColor;
    private Color orgNameColor;

    //点击按钮后的设置
    private readonly Color greyColor = new Color(166f / 255f, 152f / 255f, 121f / 255f, 1f);

    //设置icon
    public void SetData(PBWarriorItemConf conf)
    {
        //icon
        if (conf != null)
        {
            SetAvatar(conf);
            FrameSprite.spriteName = UIUtils.GetSpriteNameByQuality(conf.GetQuality());
        }
        else
        {
            // A null config leaves every widget unchanged.
            return;
        }
        // conf is dereferenced here only after the block above has checked it for null.
        string nameforTextId = conf.nameId;
        if (string.IsNullOrEmpty(nameforTextId))
        {
            // This fallback text id is built from the last four digits of gid. For example, gid
            // 12345 gives 2345 + 10000 = 12345, so the id is hero_012345.
            nameforTextId = "hero_0" + (conf.gid % 10000 + 10000);
        }
        string descforTextId = conf.descId;
        if (string.IsNullOrEmpty(descforTextId))
        {
            // The description fallback adds 20000 instead, so the same gid gives hero_022345.
            descforTextId = "hero_0" + (conf.gid % 10000 + 20000);
        }
        NameLabel.text = MultilanguageMgr.GetMutiText(nameforTextId);
        EffectLabel.text = MultilanguageMgr.GetMutiText(descforTextId);
    }

    private void SetAvatar(PBWarriorItemConf conf)
    {
        // The player's own character uses the icon for the user's sex from DS_USER instead of the
        // config icon.
        if (conf.IsMainCharacter())
        {
            var dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            AvatarSprite.spriteName = UIUtils.GetUserHeroIconName(dataSysUser.ViewUser.userInfo.sex);
        }
        else
        {
            AvatarSprite.spriteName = conf.icon;
        }
    }

    /// <summary>
    /// Unlike the warrior overload, this skips the avatar and frame when the hero config is
    /// missing, but still fills the name and effect.
    /// </summary>
    public void SetData(PBHeroArtifactConf conf)
    {
        //icon
        PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(conf.heroId);
        if (heroConf != null)
        {
            SetAvatar(heroConf);
            FrameSprite.spriteName = UIUtils.GetSpriteNameByQuality(heroConf.GetQuality());
        }
        NameLabel.text = MultilanguageMgr.GetMutiText(conf.nameId);
        NameLabel.color = UIUtils.GetQualityColor(conf.quality);
        EffectLabel.text = MultilanguageMgr.GetMutiText(conf.discriptionId);
    }

    //设置神器
    public void SetArtifact(PBHeroArtifactConf conf,PBViewHero viewHero)
    {
        // A null config leaves the card unchanged.
        if (conf == null)
        {
            return;
        }
        //icon
        PBArtifactConf artifactconf = App.Game.ConfigureMgr.GetArtifactConf(conf.itemId);
        AvatarSprite.spriteName = artifactconf.icon;

        //Frame
        FrameSprite.spriteName = UIUtils.GetSpriteNameByQuality(artifactconf.quality);

        //bg
        SpTexture.color = UIUtils.GetQualityColor(artifactconf.quality);
        //name
        NameLabel.text = MultilanguageMgr.GetMutiText(conf.nameId);
        NameLabel.color = UIUtils.GetQualityColor(conf.quality);

        //describle
        EffectLabel.text = MultilanguageMgr.GetMutiText(conf.discriptionId);

        // Looks up, among the user's artifacts, the artifact the hero currently holds.
        var randomArtifact = App.Game.DataSysMgr.DataSysUser.GetArtifactByID(viewHero.artifactId);
        
        if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ArtifactSingleListFrame)) {
            // Both descriptions are greyed when the hero holds no artifact, or holds a different
            // one from the one this card shows.
            if (randomArtifact == null || randomArtifact.gid != artifactconf.gid) {
                SetGrey(true, true);
            }
        }
    }

    //设置装备
    public void SetEquip(PBEquipConf conf, PBViewHero viewHero,long equipId)
    {

        // This owned equipment instance supplies the star level below. A null result is treated as
        // an unmet star level.
        DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem;
        PBViewEquip viewequip = dataSysItem.GetEquip(equipId);
        if (conf != null)
        {
            mEquipConf = conf;
            // These are all hero talent configs tied to this equipment; only the one for
            // viewHero's gid is used.
            List<PBHeroEquipConf> temp = App.Game.ConfigureMgr.QueryHeroEquipConfByEquip(conf.gid);
            //icon
            AvatarSprite.spriteName = conf.icon;

            //Frame
            FrameSprite.spriteName = UIUtils.GetSpriteNameByQuality(conf.quality);
            //bg
            SpTexture.color = UIUtils.GetQualityColor(conf.quality);
            for (int i = 0; i < temp.Count; i++)
            {
                // The first matching config wins and the loop breaks after it. If none match, the
                // name and descriptions are left unchanged.
                if (temp[i].heroId == viewHero.gid)
                {
                    //name
                    NameLabel.text = MultilanguageMgr.GetMutiText(temp[i].nameId);
                    NameLabel.color = UIUtils.GetQualityColor(conf.quality);

                    //describle
                    SetDescription(temp[i], true, conf);
                    if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ArtifactSingleListFrame))
                    {
                        // Pairing is unmet when the hero's equipment gids do not include this
                        // equipment. The star level is unmet when no owned equipment exists or its
                        // star is below needStarLv; for example, star 2 against 3 greys the star
                        // line.
                        SetGrey(!GameLogicUtil.GetAllEquipGids(viewHero).Contains(conf.gid),
                            viewequip == null ? true : viewequip.star < temp[i].needStarLv);
                    }
                    break;
                }
            }
        }
    }

    //设置英雄天赋
    public void SetHeroEquip(PBHeroEquipConf conf)
    {
        // A null config leaves the card unchanged.
        if (conf == null)
        {
            return;
        }
        //icon
        PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(conf.heroId);
        AvatarSprite.spriteName = warriorConf.icon;
        //Frame
        FrameSprite.spriteName = UIUtils.GetSpriteNameByQuality(warriorConf.quality);
        //bg
        SpTexture.color = UIUtils.GetQualityColor(warriorConf.quality);
        //name
        NameLabel.text = MultilanguageMgr.GetMutiText(conf.nameId);
        NameLabel.color = UIUtils.GetQualityColor(conf.quality);

        //describle
        SetDescription(conf, false, null);
    }

    //设置描述
    void SetDescription(PBHeroEquipConf conf, bool isEquip, PBEquipConf confEquip)
    {
        // The hero config is only read in the talent branch, where its name fills the first line.
        PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(conf.heroId);
        StringBuilder sb = new StringBuilder();
        if (isEquip)
        {
            // In the equipment branch, the first line names the equipment through text_2089.
            sb.Append(string.Format(MultilanguageMgr.GetMutiText("text_2089"), MultilanguageMgr.GetMutiText(confEquip.nameId)));
        }
        else
        {
            sb.Append(string.Format(MultilanguageMgr.GetMutiText("text_2060"), MultilanguageMgr.GetMutiText(warriorConf.nameId)));
        }
        DescLabel1.text = sb.ToString();
        // Setting Length to zero clears the builder so it can be reused for the star requirement
        // line.
        sb.Length = 0;
        // The star requirement is shown with a plus sign; for example, needStarLv 3 becomes +3.
        sb.Append(string.Format(MultilanguageMgr.GetMutiText("text_2061"), "+" + conf.needStarLv));
        DescLabel2.text = sb.ToString();
        // This overwrites any effect text set earlier by the caller with the talent's own
        // description.
        EffectLabel.text = conf.GetDescription();
        if (TableDescs != null)
        {
            // Repositions the table so the rows follow the new label sizes. This is skipped when
            // no table is wired.
            TableDescs.Reposition();
        }
    }

    //点击按钮后的设置
    public void SetGrey(bool pairingUnmet, bool starLevelUnmet)
    {
        // The icon, frame, background, name and effect grey if either requirement fails, while
        // each description line greys only for its own requirement.
        bool isGrey = pairingUnmet || starLevelUnmet;
        AvatarSprite.color = isGrey ? Color.grey : Color.white;
        FrameSprite.color = isGrey ? Color.grey : Color.white;
        SpTexture.color = isGrey ? Color.grey : Color.white;
        // When not grey, the background is set to white rather than back to its quality tint,
        // since no original colour is stored for it.
        NameLabel.color = isGrey ? greyColor : orgNameColor;
        EffectLabel.color = isGrey ? greyColor : orgColor;

        if (DescLabel1 != null)
        {
            DescLabel1.color = pairingUnmet ? greyColor : orgColor;
        }
        if (DescLabel2 != null)
        {
            DescLabel2.color = starLevelUnmet ? greyColor : orgColor;
        }
    }

    //装备图标的点击响应
    void OnClick()
    {
        if (mEquipConf != null)
        {
            ArtifactAdventureListFrame artifactAdventureListFrame=(ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
            // The fragment config id is the equipment gid offset by
            // StringTable.EQUIP_FRAGMENT_BASE, and the frame receives it before activation.
            artifactAdventureListFrame.SetEquipFragmentConfig(App.Game.ConfigureMgr.GetEquipFragmentConf(mEquipConf.gid + StringTable.EQUIP_FRAGMENT_BASE));
            App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
        }
    }

    void Awake()
    {
        var xData = GetComponent<XDataArtifactComposeEffectItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            AvatarSprite = xData.AvatarSprite;
            FrameSprite = xData.FrameSprite;
            SpTexture = xData.SpTexture;
            NameLabel = xData.NameLabel;
            EffectLabel = xData.EffectLabel;
            // The original colours are read right after the labels are assigned, so SetGrey(false,
            // false) returns the labels to those colours.
            orgColor = EffectLabel.color;
            orgNameColor = NameLabel.color;
            TableDescs = xData.TableDescs;
            DescLabel1 = xData.DescLabel1;
            DescLabel2 = xData.DescLabel2;
        }
    }

}
