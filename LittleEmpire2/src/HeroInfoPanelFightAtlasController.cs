/*
 * Shows the formation equipped by the hero in the hero information frame, reading the hero from
 * HeroInformationFrame's static state. Awake takes widget references from the XData component and
 * makes sure each formation slot has a HeroFormationAtlasData. Start wires the change and unload
 * buttons, hides every slot, numbers each with its position, then calls Refresh. Refresh clears
 * the panel through Clean and, if the user owns the equipped formation, fills the slots its config
 * names. A successful unload reloads the hero, clears the frame's formation and refreshes the
 * whole information frame.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;
using System;
using UnityEngine;
using view;

// This insctance is one of the subframe in hero information frame
// used to show the atlas on demand
// if your triger any DataChange/Cache change method, you should call Refresh Method;
public class HeroInfoPanelFightAtlasController : MonoBehaviour
{
    public UIButton BtnUnload;
    public UIButton BtnChange;
    public UITable TabBtnCtl;
    public GameObject GoIndictorChange;
    public HeroFormationAtlasData[] HeroFormationAtlas;
    public UILabel LabName;
    public UILabel LabLevel;
    public UILabel LabTip;

    public bool IsFormationLoad
    {
        get;
        set;
    }

    void Awake()
    {
        // Self data
        XDataHeroInfoPanelFightAtlasController data = GetComponent<XDataHeroInfoPanelFightAtlasController>();
        if (data != null)
        {
            enabled = data.enabled;

            BtnUnload = data.BtnUnload;
            BtnChange = data.BtnChange;
            TabBtnCtl = data.TabBtnCtl;
            GoIndictorChange = data.GoIndictorChange;

            // Null entries in the data array stay null here, so every slot must be filled for
            // Start and Clean to work.
            HeroFormationAtlas = new HeroFormationAtlasData[data.HeroFormationAtlas.Length];
            for (int i = 0; i < data.HeroFormationAtlas.Length; i++)
            {
                if (data.HeroFormationAtlas[i] != null)
                {
                    // Reuses the slot's existing HeroFormationAtlasData or adds one, so every
                    // non-null slot ends up with the component.
                    HeroFormationAtlas[i] = data.HeroFormationAtlas[i].gameObject.GetComponent<HeroFormationAtlasData>();
                    if (HeroFormationAtlas[i] == null)
                    {
                        HeroFormationAtlas[i] = data.HeroFormationAtlas[i].gameObject.AddComponent<HeroFormationAtlasData>();
                    }
                }
            }
            LabName = data.LabName;
            LabLevel = data.LabLevel;
            LabTip = data.LabTip;
           
        }
    }

    void Start()
    {
        UIEventListener.Get(BtnChange.gameObject).onClick = (GameObject go) =>
            {
                // Formation change is only allowed for heroes in battle state and at levels at or
                // above formationStartLevel; the toast shows openLevel + 1 as the required level.
                if (HeroInformationFrame.Hero.IsInBattleState())
                {
                    int level = App.Game.DataSysMgr.DataSysUser.ViewUser.level;
                    int openLevel = App.Game.ConfigureMgr.Cfg.globalConf.formationStartLevel;
                    if (level < openLevel)
                    {
                        UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_2568"), openLevel+1), 0);
                    }
                    else
                    {
                        App.Game.GUIFrameMgr.Active(GUIFrameID.FightAtlasListFrameFrame);
                    }	
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2566"), 0);
                }
            };

        UIEventListener.Get(BtnUnload.gameObject).onClick = (GameObject go) =>
            {
                // Unload
                if (HeroInformationFrame.Hero.formationGid != 0)
                {
                    // Sent only when a formation is equipped; it asks for formation 0 on this hero
                    // id. On success, the hero is fetched again by HeroInformationFrame.HeroID and
                    // the frame's Formation is cleared before the refresh.
                    Http_HeroManagemnet_Sender.SendPBHeroEquipFormationMessage(0, HeroInformationFrame.Hero.id, (msgReq, msgRsp) =>
                    {
                        DataSysWarrior data = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
                        HeroInformationFrame.Hero = data.GetHero(HeroInformationFrame.HeroID);
                        HeroInformationFrame.Formation = null;
                        HeroInformationFrame.Instance.Refresh();
                    },
                    (errReq, errRsp) =>
                    {
                    });
                }
            };

        for (int i = 0; i < HeroFormationAtlas.Length; i++)
        {
            HeroFormationAtlas[i].gameObject.SetActive(false);
            // Each slot records its own index, so slot 2 knows it sits at position 2 of the
            // formation.
            HeroFormationAtlas[i].HeroItemPos = i;
        }
        
        LabTip.text = MultilanguageMgr.GetMutiText("text_2477");

        // Called last, so the button handlers and slot positions are already in place when the
        // slots are filled.
        Refresh();
    }

    public void Refresh()
    {
        DataSysUser UserData = App.Game.DataSysMgr.DataSysUser;
        config.PBFormationConf FormationConf = App.Game.ConfigureMgr.GetFormationConf(HeroInformationFrame.Hero.formationGid);

        DataSysItem ItemData = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;

        // All slots are hidden first so positions not named by the current formation stay hidden.
        Clean();
        // Only a formation the user owns counts as loaded; otherwise the panel shows the pick
        // prompt.
        PBViewUserFormation forma = UserData.ViewUser.formation.Find(f => f.gid == HeroInformationFrame.Hero.formationGid);
        if (forma != null)
        {
            // Attribute
            for (int i = 0; i < FormationConf.heroPos.Count; i+=2)
            {
                // heroPos is a flat list of pairs, slot index then hero gid. For example, [0, 101,
                // 2, 205] fills slot 0 with gid 101 and slot 2 with gid 205, and every other slot
                // stays hidden.
                int index = FormationConf.heroPos[i];
                int heroGID = FormationConf.heroPos[i + 1];

                // Common Item
                HeroFormationAtlas[index].gameObject.SetActive(true);
                HeroFormationAtlas[index].HeroItem.RefreshItemByGid(heroGID);
                HeroFormationAtlas[index].HeroView = HeroInformationFrame.Hero;
                HeroFormationAtlas[index].HeroGid = heroGID;

                // Attribute
                config.PBFormationConf confForm = App.Game.ConfigureMgr.GetFormationConf(HeroInformationFrame.Hero.formationGid);
                // The pair number i / 2 picks the attribute from the config for the formation's
                // current level, so the second pair (i = 2) uses attrConfs[1]. A null attribute
                // config leaves that slot's icon and key text unchanged.
                config.PBAttributeConf attrConf = App.Game.ConfigureMgr.GetAttributeConf(confForm.levelConf[forma.level].attrConfs[i / 2].attrType);
                if(attrConf != null)
                {
                    HeroFormationAtlas[index].SpAttrIcon.spriteName = attrConf.icon;
                    HeroFormationAtlas[index].LabAttrKey.text = attrConf.GetText();
                }
            }

            LabTip.gameObject.SetActive(false);
            LabName.text = MultilanguageMgr.GetMutiText(FormationConf.nameId);
            // The stored level is shown as it is here, so level 3 shows "Lv.3".
            LabLevel.text = "Lv." + forma.level;
            LabName.color = UIUtils.GetTextColorByHeroQuality(FormationConf.quality);

            // The change button's label depends on whether an owned formation is equipped, and the
            // unload button is shown only then.
            BtnChange.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_395");
            BtnUnload.gameObject.SetActive(true);
        }
        else
        {
            BtnChange.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_124");
            BtnUnload.gameObject.SetActive(false);
            // The new-formation indicator is set only on this path, so when a formation is loaded
            // it keeps its previous state.
            GoIndictorChange.SetActive(GameLogicUtil.HaveNewFormations());
        }

        // Repositions the button table since the unload button may have been shown or hidden.
        TabBtnCtl.Reposition();
    }
    
    void Clean()
    {
        for (int i = 0; i < HeroFormationAtlas.Length; i++)
        {
            HeroFormationAtlas[i].gameObject.SetActive(false);
            // A gid of 0 marks the slot as holding no hero until Refresh fills it again.
            HeroFormationAtlas[i].HeroGid = 0;
        }
        // The pick prompt is visible by default, and Refresh hides it once an owned formation is
        // shown.
        LabTip.gameObject.SetActive(true);
        LabName.text = string.Empty;
        LabLevel.text = string.Empty;
    }
}
