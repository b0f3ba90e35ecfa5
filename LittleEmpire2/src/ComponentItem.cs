/*
 * Shows one hero artifact combination entry: its name, description and the item's icon with
 * quality frame and background. InitComponentItem first blanks every sprite slot, then fills from
 * the hero artifact configuration and the linked artifact configuration. The group background and
 * description are grayed when the combination is not active for the hero that HeroInformationFrame
 * currently holds. Awake may replace all serialized sprite and label references with those of an
 * attached XDataComponentItem.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using view;
using rpc;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;

public class ComponentItem : MonoBehaviour
{
    /// <summary>
    /// Private, so only InitComponentItem sets it. Awake does not copy it.
    /// </summary>
    int ComponentId = 0;
    public UILabel Name = null;
    public UILabel Desc = null;

    public UISprite EquipIcon = null;
    public UISprite EquipLevel = null;
    public UISprite EquipBack = null;

    public UISprite Icon1 = null;
    public UISprite Level1 = null;
    public UISprite Back1 = null;

    public UISprite Icon2 = null;
    public UISprite Level2 = null;
    public UISprite Back2 = null;

    public UISprite Icon3 = null;
    public UISprite Level3 = null;
    public UISprite Back3 = null;

    public UISprite Icon4 = null;
    public UISprite Level4 = null;
    public UISprite Back4 = null;

    public UISprite Icon5 = null;
    public UISprite Level5 = null;
    public UISprite Back5 = null;

    public UISprite GroupBack1 = null;
    public UISprite GroupBack2 = null;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// If no hero artifact configuration exists for Id, only the cleared sprites result. Name, Desc
    /// and the colors keep their previous values.
    /// </summary>
    void InitComponentItem(int Id)
    {
        ComponentId = Id;

        // Clearing every slot first means a reused item shows no leftover icons from an earlier id
        // when a lookup below finds nothing.
        EquipIcon.spriteName = string.Empty;
        EquipLevel.spriteName = string.Empty;
        EquipBack.spriteName = string.Empty;

        Icon1.spriteName = string.Empty;
        Level1.spriteName = string.Empty;
        Back1.spriteName = string.Empty;

        Icon2.spriteName = string.Empty;
        Level2.spriteName = string.Empty;
        Back2.spriteName = string.Empty;

        Icon3.spriteName = string.Empty;
        Level3.spriteName = string.Empty;
        Back3.spriteName = string.Empty;

        Icon4.spriteName = string.Empty;
        Level4.spriteName = string.Empty;
        Back4.spriteName = string.Empty;

        Icon5.spriteName = string.Empty;
        Level5.spriteName = string.Empty;
        Back5.spriteName = string.Empty;

        DataSysWarrior sysWarrior = App.Game.DataSysMgr.GetDataSys((int)GlobalType.DataSys_Army) as DataSysWarrior;
        PBHeroArtifactConf Conf = App.Game.ConfigureMgr.GetHeroArtifactConf(ComponentId);
        if (Conf != null)
        {
            // The active check uses the hero currently held by HeroInformationFrame. Inactive
            // combinations draw GroupBack1 and Desc in gray, and active ones in white.
            bool Actived = sysWarrior.IsActiveCompositeId(HeroInformationFrame.Hero, Id);
            if (!Actived)
            {
                GroupBack1.color = Color.gray;
                Desc.color = Color.gray;
            }
            else
            {
                GroupBack1.color = Color.white;
                Desc.color = Color.white;
            }
            Name.text = MultilanguageMgr.GetMutiText(Conf.nameId);
            Desc.text = MultilanguageMgr.GetMutiText(Conf.discriptionId);

            // The combination's itemId points to an artifact configuration. Its quality picks both
            // the frame sprite and the background sprite through UIUtils.
            PBArtifactConf ArCfg = App.Game.ConfigureMgr.GetArtifactConf(Conf.itemId);
            if (ArCfg != null)
            {
                EquipIcon.spriteName = ArCfg.icon;
                EquipLevel.spriteName = UIUtils.GetSpriteNameByQuality(ArCfg.quality);
                EquipBack.spriteName = UIUtils.GetBackgroundNameByQuality(ArCfg.quality);
            }
        }

    }

    /// <summary>
    /// Awake runs before Start. An attached XDataComponentItem overwrites the enabled flag and
    /// every UI reference.
    /// </summary>
    void Awake()
    {
         XDataComponentItem XData = GetComponent<XDataComponentItem>();

        if(XData != null)
        {
            enabled = XData.enabled;
            Name = XData.Name;
            Desc = XData.Desc;
            EquipIcon = XData.EquipIcon;
            EquipLevel = XData.EquipLevel;
            EquipBack = XData.EquipBack;
            Icon1 = XData.Icon1;
            Level1 = XData.Level1;
            Back1 = XData.Back1;
            Icon2 = XData.Icon2;
            Level2 = XData.Level2;
            Back2 = XData.Back2;
            Icon3 = XData.Icon3;
            Level3 = XData.Level3;
            Back3 = XData.Back3;
            Icon4 = XData.Icon4;
            Level4 = XData.Level4;
            Back4 = XData.Back4;
            Icon5 = XData.Icon5;
            Level5 = XData.Level5;
            Back5 = XData.Back5;
            GroupBack1 = XData.GroupBack1;
            GroupBack2 = XData.GroupBack2;
        }
    }
}
