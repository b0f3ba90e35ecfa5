/*
 * Drives one NGUI slot in a hero's equipment panel. The slot can be empty, hold a piece of
 * equipment or hold an artifact. Awake and InitHeroEquipItem both go through CopyField, which
 * takes the widget references from an XDataHeroEquipItem component on the same object.
 * InitHeroEquipItem stores the gid, level and instance id, then sets the icon, frames, labels and
 * indicators for whichever kind of item the gid is. OnClick later reads the stored gid, id and Pos
 * to choose a frame to open. It fills static fields on EquipChooseFrame and EquipInformationFrame
 * before each frame is activated.
 */
using System;
using log4net;
using UnityEngine;
using UnityEngine.Collections;





using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.UnityEx;
using rpc;
using config;

using view;

public class HeroEquipItem : MonoBehaviour
{
    public UIAtlas IconAtlas;
    public UIAtlas ArtifactAtlas;
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public UISprite SpEquipLevelIcon;


    public UILabel Lv;
    public UILabel LabEquipLegendLv;
    //HeroEquipItem Info
    private int ItemGid;
    /// <summary>
    /// Instance id of the shown item, used to look up the user's equipment or artifact. ItemGid is
    /// the configuration key passed to the config lookups.
    /// </summary>
    private long ItemId;
    private int ItemLevel;

    public GameObject Gem;
    public GameObject Indicator;
    public GameObject Qua;
    public GameObject Add;
    public GameObject GoEffect;
    public UISprite TogeterIcon;
    /// <summary>
    /// Matched against the hero ids in equipment-hero configs and used to fetch the warrior config
    /// for the artifact check. CopyField does not copy it, so it keeps the value set on this
    /// component.
    /// </summary>
    public int HeroGid;
    /// <summary>
    /// Slot position copied from the XData component. Pos 6 sends every click to the artifact
    /// message, whatever the slot holds.
    /// </summary>
    public int Pos;

    /// <summary>
    /// Set once by CopyField so that whichever of Awake or InitHeroEquipItem runs first copies the
    /// references, and the other call does nothing.
    /// </summary>
    private bool hasAssignField = false;

    void Awake()
    {
        CopyField();
    }

    /// <summary>
    /// Runs at most once per component. It sets the flag even when no XDataHeroEquipItem is
    /// present, so a missing component is not looked up again and the public fields keep their
    /// serialized values.
    /// </summary>
    private void CopyField()
    {
        if (hasAssignField)
        {
            return;
        }

        XDataHeroEquipItem xData = this.gameObject.GetComponent<XDataHeroEquipItem>();
        if (xData != null)
        {
            this.enabled = xData.enabled;
            IconAtlas = xData.IconAtlas;
            ArtifactAtlas = xData.ArtifactAtlas;
            Icon = xData.Icon;
            IconBackGoundTex = xData.IconBackGoundTex;
            IconBackGound = xData.IconBackGound;
            SpEquipLevelIcon = xData.SpEquipLevelIcon;
            Gem = xData.Gem;
            Indicator = xData.Indicator;
            Lv = xData.Lv;
            Qua = xData.Qua;
            Add = xData.Add;
            Pos = xData.Pos;
            GoEffect = xData.GoEffect;
            LabEquipLegendLv = xData.LabEquipLegendLv;
            TogeterIcon = xData.TogeterIcon; 
        }
        hasAssignField = true;
    }

    /// <summary>
    /// NGUI calls this on click. Checks run in order: Pos 6 first, then an empty slot (gid -1),
    /// then equipment. An artifact outside Pos 6, or equipment whose id is not in the bag, does
    /// nothing.
    /// </summary>
    void OnClick()
    {
        if (Pos == 6)
        {
            LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("OnArtifactClickMsg"));
            return;
        }
        if (ItemGid == -1)
        {
            // These static fields are the only values passed to frame 217, so they are set before
            // it is activated.
            EquipChooseFrame.CurrnetPosIndex = Pos;
            //进入穿装备界面
            EquipInformationFrame.ChangeEquipIndex = Pos;
            LittleEmpire2.App.Game.GUIFrameMgr.Active(217);
            return;
        }
        // Only equipment gids open the information frame. Artifacts at other positions end here
        // with no action.
        if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsEquip(ItemGid))
        { 
            LittleEmpire2.GameLogic.DataSystem.DataSysItem db = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(201) as LittleEmpire2.GameLogic.DataSystem.DataSysItem; 
            // The bag list is rebuilt before the lookup by ItemId.
            db.ReBuildBagList();
            var viewEquip = db.GetEquip(ItemId);
            if (viewEquip != null)
            { 
                // Advances the newbie guide only when its current arrow points at the weapon slot
                // path. Other guide steps are left alone.
                if (LittleEmpire2.App.Game.NewbieGuideMgr.ActiveNewbieGuide != null)
                {
                    if (LittleEmpire2.App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "InfoPanel/bg/hero/HeroEquip/Weapon")
                    {
                        LittleEmpire2.App.Game.NewbieGuideMgr.NextStep();
                    }
                } 
                EquipInformationFrame.viewEquip = viewEquip;
                EquipInformationFrame.OpenModel = EquipInformationFrame.OpenModeChange;
                EquipInformationFrame.ChangeEquipIndex = Pos; 
                // The per-hero equipment list is prepared only while frame 274 is active.
                if(LittleEmpire2.App.Game.GUIFrameMgr.IsActive(274))
                {
                    EquipInformationFrame.InitAllHeroEquips(HeroInformationFrame.Hero,viewEquip);
                }
                 
                   LittleEmpire2.App.Game.GUIFrameMgr.Active(222); 
            }
         }

    }


    /// <summary>
    /// Index picks the placeholder icon and the slot searched for better items. quali starts at 0,
    /// so a gid with no equipment or artifact config gets quality-0 colours and frame in the shared
    /// tail below.
    /// </summary>
    public void InitHeroEquipItem(int Gid, int Level, int EquipState, long Id, int index)
    {
        ItemGid = Gid;
        ItemLevel = Level;
        ItemId = Id;
        bool isEquip = true; 
        int quali = 0;
        // Lets callers initialise the slot before Awake has run.
        CopyField();
        LittleEmpire2.GameLogic.DataSystem.DataSysUser du = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
        // A gid of -1 clears every widget and shows the placeholder icon for this position.
        if (Gid == -1)
        {
            //hide the icon info and effect
            Icon.atlas = null;
            Icon.spriteName = String.Empty;
            IconBackGoundTex.spriteName = string.Empty;
            IconBackGoundTex.color = Color.white;
            IconBackGound.spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetEquipPosICON(index);
            if (SpEquipLevelIcon != null)
            {
                SpEquipLevelIcon.gameObject.SetActive(false);
            }
            if (Gem != null)
            {
                Gem.SetActive(false);
            }
            Indicator.SetActive(false);
            Qua.SetActive(false);
            if (Add != null)
                Add.SetActive(du.HaveUnEquipedArtifact());
            if (Lv != null)
                Lv.gameObject.SetActive(false);
            if (GoEffect != null)
                GoEffect.gameObject.SetActive(false);
            if (LabEquipLegendLv != null)
            {
                LabEquipLegendLv.color = Color.white;
                LabEquipLegendLv.text = String.Empty;
            }   
            TogeterIcon.gameObject.SetActive(false);


            //红点行为
            //根据当前装备位置查找该位置有没有 可以装备的装备，如果有，设置红点可见
            Indicator.SetActive( LittleEmpire2.GameLogic.GameLogicUtil.HaveUnEquipedEquip(index));
        }
        else
        {
            //show the icon info and effect 
            this.IconBackGoundTex.spriteName = "ui_common_item_bg_flash";
            // Shared by equipment and artifacts. The background colour and frame sprite set here
            // are overwritten by the quality-based values at the end.
            this.IconBackGoundTex.color = Color.white;
            this.IconBackGound.spriteName = "ui_common_item_frame_white";
            if (Add != null)
                Add.SetActive(false);
            if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsEquip(Gid))
            {
                PBEquipConf confEquip = LittleEmpire2.App.Game.ConfigureMgr.GetEquipConf(Gid);
                if (confEquip != null)
                {
                    Icon.atlas = IconAtlas;
                    Icon.spriteName = confEquip.icon;
                    quali = confEquip.quality;
                    Qua.GetComponent<UISprite>().spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetFrameDecorationForEquip(quali, 0);
                    Qua.SetActive(true);
                    //-------------红色箭头不显示 
                    Gem.SetActive(false);
                    ///判断是否有比当前装备更好的装备  显示小红点
                    var isShowRecommred = LittleEmpire2.GameLogic.GameLogicUtil.GetUnEquipedEquipByPos(HeroInformationFrame.Hero, index);
                    // Red dot shown when GetUnEquipedEquipByPos reports a candidate for this hero
                    // and position.
                    Indicator.SetActive(isShowRecommred);

                    LittleEmpire2.GameLogic.DataSystem.DataSysItem db2 = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(201) as LittleEmpire2.GameLogic.DataSystem.DataSysItem;
                    // May be null. The legend label then falls back to empty white text.
                    var viewEquip = db2.GetEquip(Id);


                    if (LabEquipLegendLv != null)
                    {
                        if (viewEquip != null && viewEquip.star > 0)
                        {

                            LabEquipLegendLv.text = viewEquip.GetEquipLevelText();
                            LabEquipLegendLv.color = viewEquip.GetEquipNameColor();
                            LabEquipLegendLv.MarkAsChanged();
                        }
                        else
                        {
                            LabEquipLegendLv.color = Color.white;
                            LabEquipLegendLv.text = string.Empty;
                        }
                    }

                    var er= LittleEmpire2.App.Game.ConfigureMgr.QueryHeroEquipConfByEquip(Gid);
                    // Finds the equipment-hero config for HeroGid. The together icon is shown only
                    // when one exists, and it is greyed while the equipment's star is below
                    // needStarLv (for example, star 2 with needStarLv 3 is grey, star 3 is not).
                    var tm= er.Find(e=>e.heroId==HeroGid);
                    if (tm!=null)
                    {
                        TogeterIcon.gameObject.SetActive(true);
                        if (viewEquip.star < tm.needStarLv)
                        {
                            TogeterIcon.SetSpriteInGray(true);
                        }
                        else
                        {
                            TogeterIcon.SetSpriteInGray(false);
                        } 
                    }
                    else
                    {
                        TogeterIcon.gameObject.SetActive(false);
                    }
                }
                else
                {
                    TogeterIcon.gameObject.SetActive(false);
                } 
            }
            else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsArtifact(Gid))
            {
                // Artifacts use their own atlas and never show the quality decoration.
                PBArtifactConf confArtifact = LittleEmpire2.App.Game.ConfigureMgr.GetArtifactConf(Gid);
                if (confArtifact != null)
                {
                    Icon.atlas = ArtifactAtlas;
                    Icon.spriteName = confArtifact.icon;
                    quali = confArtifact.quality;
                    Indicator.SetActive(false);
                    Qua.SetActive(false);
                    if (GoEffect != null)
                    {
                        // The particle effect is enabled only when the config gave a non-empty
                        // icon name, otherwise the effect object is hidden.
                        if (Icon.spriteName.Length != 0)
                        {
                            GoEffect.EnableParticleEffect("UI2");
                        }
                        else
                        {
                        GoEffect.gameObject.SetActive(false);
                        }
                    }
                    //ItemId 这个是UID 
                    var artifactView = du.GetArtifactByID(ItemId);
                    // A star level of 2 shows "+2" in the quality colour of the artifact's config.
                    // Star level 0 or a missing artifact clears the text.
                    if (artifactView != null && artifactView.starLevel > 0)
                    {
                        LabEquipLegendLv.text = string.Format("+{0}", artifactView.starLevel);
                        LabEquipLegendLv.color = artifactView.GetConf().GetConfQualityColor();
                        LabEquipLegendLv.MarkAsChanged();
                    }
                    else
                    {
                        LabEquipLegendLv.text = string.Empty;
                    }

                    //----------check Whether the artifact is used by this Hero---
                    bool bUsed = false;
                    // The together icon marks that this artifact's gid is the item of one of the
                    // hero's composite artifact configs. The loop stops at the first match.
                    PBWarriorItemConf Conf = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(HeroGid);
                    foreach (int composite in Conf.composites)
                    {
                        PBHeroArtifactConf composiConf = LittleEmpire2.App.Game.ConfigureMgr.GetHeroArtifactConf(composite);
                        if (composiConf!=null && composiConf.itemId == Gid)
                        {
                            bUsed = true;
                            break;
                        }
                    }
                    TogeterIcon.gameObject.SetActive(bUsed);
                    LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;

                    // Replaces the false set above with the level-up check for the artifact found
                    // by Id.
                    Indicator.SetActive(LittleEmpire2.GameLogic.GameLogicUtil.HaveLvUpArtifact(user.GetArtifactByID(Id)));
                }
            }

            // Runs for every non-empty gid. The level is shown one-based, so Level 0 displays "LV
            // 1".
            if (Lv != null)
            {
                Lv.gameObject.SetActive(true);
                Lv.text = "LV " + (Level+1).ToString();
            }
            //-------- Change Icon Back GroundColor  ------
            IconBackGoundTex.color = UIUtils.GetQualityColor(quali);
            // Uses quali from the branch above, or 0 if neither config was found.
            IconBackGoundTex.MarkAsChanged();

            IconBackGound.spriteName = UIUtils.GetSpriteNameByQuality(quali);
            IconBackGound.MarkAsChanged();
            //---------- Show the equip legend level -----
            if (SpEquipLevelIcon != null)
            {
                // Shown whenever GetEquip finds equipment for ItemId. The item's legend value
                // indexes its configured legend list, and that entry's legendLv picks the refine
                // icon.
                LittleEmpire2.GameLogic.DataSystem.DataSysItem db2 = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(201) as LittleEmpire2.GameLogic.DataSystem.DataSysItem;
                var viewEquip =db2.GetEquip(ItemId);
                if (viewEquip != null)
                {
                    SpEquipLevelIcon.gameObject.SetActive(true);
                    PBViewEquip pBViewEquip = viewEquip;
                    SpEquipLevelIcon.spriteName = UIUtils.GetEquipRefineICONByLevel(pBViewEquip.GetConfLegends()[pBViewEquip.legend].legendLv);
                    SpEquipLevelIcon.MarkAsChanged();
                }
                else
                {
                    SpEquipLevelIcon.gameObject.SetActive(false); 
                }

            }
        }
    
    }
}
