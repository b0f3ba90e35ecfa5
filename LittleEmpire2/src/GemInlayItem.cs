/*
 * Drives one gem slot. Init records the gem id, slot number and slot state, then restyles the
 * icon, caption, add marker and pulse animation for that state. CheckNewLevel re-runs Init with an
 * unlocked state once the level reaches the gem's required level. OnClick uses the stored state to
 * open the acquire frame, the inlay confirm frame or nothing, then advances the newbie guide when
 * it points at a gem slot.
 */
using UnityEngine;
using config;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Conf.Extension;
using view;
using LittleEmpire2;

#region Anchor Annotations
public class GemInlayItem : MonoBehaviour {

    public int GemGid;
    public int SoltNum;
    /// <summary>
    /// The current slot state; it selects both the look set by Init and the action taken by
    /// OnClick.
    /// </summary>
    public XDataGemInlayItem.EGemSoltCurState State;

    public UISprite Icon;
    public UILabel MainText;
    public UILabel Att;
    public TweenScale ScaleScript;
    public UISprite AddIcon;

    /// <summary>
    /// Load Icons and Text
    /// </summary>
    public void Init(int gid, int slotNum, XDataGemInlayItem.EGemSoltCurState state )
    {
        this.GemGid = gid;
        this.SoltNum = slotNum;
        this.State = state;

        // A missing gem config keeps the previous sprite, but the state styling below still runs.
        var gemConf = App.Game.ConfigureMgr.GetGemConf(gid);
        if(gemConf != null )
        {
            Icon.spriteName = gemConf.icon;
        }

        // The icon is dimmed to 0.3 grey in every state except the two inlayed ones (already and
        // preview), which are white. The pulse runs only for eCanInlay and eCanSynThesis. An
        // unlisted state keeps the current look.
        switch ( State )
        {
            case XDataGemInlayItem.EGemSoltCurState.eNoGemFit:
            case XDataGemInlayItem.EGemSoltCurState.eNoGemFitAndLevelNotEnough:
                MainText.text = MultilanguageMgr.GetMutiText("gem_no_gem");
                ScaleScript.enabled = false;
                Icon.color = new Color(0.3f, 0.3f, 0.3f);
                AddIcon.spriteName = string.Empty;
                // Only the no-gem and level-not-enough cases set this gradient; other states leave
                // whatever gradient the caption already has.
                MainText.gradientTop = new Color(1f, 0.89411765f, 0.5882353f);
                MainText.gradientBottom = new Color(1.0f, 0.7058824f, 0.0f);
                break;
            case XDataGemInlayItem.EGemSoltCurState.eCanInlay:
                MainText.text = MultilanguageMgr.GetMutiText("gem_can_inlay");
                ScaleScript.enabled = true;
                Icon.color = new Color(0.3f, 0.3f, 0.3f);
                // "icon_add" marks actionable slots and "icon_add_lv" marks level-locked ones; an
                // empty name clears the marker.
                AddIcon.spriteName = "icon_add";
                break;
            case XDataGemInlayItem.EGemSoltCurState.eLevelNotEnough:
                // 之前的逻辑是等级不够的话就隐藏，现在修改为显示
                MainText.text = MultilanguageMgr.GetMutiText("gem_not_inlay");
                ScaleScript.enabled = false;
                Icon.color = new Color(0.3f, 0.3f, 0.3f);
                AddIcon.spriteName = "icon_add_lv";
                MainText.gradientTop = new Color(1f, 0.89411765f, 0.5882353f);
                MainText.gradientBottom = new Color(1.0f, 0.7058824f, 0.0f);
                break;
            case XDataGemInlayItem.EGemSoltCurState.eAlreadyInlayed:
                MainText.text = string.Empty;
                ScaleScript.enabled = false;
                Icon.color = Color.white;
                AddIcon.spriteName = string.Empty;
                break;
            case XDataGemInlayItem.EGemSoltCurState.eCanSynThesis:
                MainText.text = MultilanguageMgr.GetMutiText("gem_can_syn");
                ScaleScript.enabled = true;
                Icon.color = new Color(0.3f, 0.3f, 0.3f);
                AddIcon.spriteName = "icon_add";
                break;
            case XDataGemInlayItem.EGemSoltCurState.eCanSynThesisButLevelNotEnough:
                MainText.text = MultilanguageMgr.GetMutiText("gem_can_syn");
                ScaleScript.enabled = false;
                Icon.color = new Color(0.3f, 0.3f, 0.3f);
                AddIcon.spriteName = "icon_add_lv";
                break;
            case XDataGemInlayItem.EGemSoltCurState.ePreviewInlayed:
                MainText.text = string.Empty;
                ScaleScript.enabled = false;
                Icon.color = Color.white;
                AddIcon.spriteName = string.Empty;             
                break;
            case XDataGemInlayItem.EGemSoltCurState.ePreviewNotInlayed:
                MainText.text = string.Empty;
                ScaleScript.enabled = false;
                Icon.color = new Color(0.3f, 0.3f, 0.3f);
                AddIcon.spriteName = string.Empty;   
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Only promotes: once level is at least the gem's equipLevel, each of the three level-locked
    /// states moves to its unlocked counterpart and is redrawn. Other states, and lower levels,
    /// change nothing. Example: equipLevel 30 with level 30 turns eLevelNotEnough into eCanInlay.
    /// Unlike Init, this assumes the gem config exists.
    /// </summary>
    public void CheckNewLevel(int level)
    {
        var gemConf = App.Game.ConfigureMgr.GetGemConf(GemGid);
        if ( gemConf.equipLevel <= level )
        {
            if ( State == XDataGemInlayItem.EGemSoltCurState.eNoGemFitAndLevelNotEnough )
            {
                Init(GemGid, SoltNum, XDataGemInlayItem.EGemSoltCurState.eNoGemFit);
            }
            else if ( State == XDataGemInlayItem.EGemSoltCurState.eCanSynThesisButLevelNotEnough )
            {
                Init(GemGid, SoltNum, XDataGemInlayItem.EGemSoltCurState.eCanSynThesis);
            }
            else if ( State == XDataGemInlayItem.EGemSoltCurState.eLevelNotEnough )
            {
                Init(GemGid, SoltNum, XDataGemInlayItem.EGemSoltCurState.eCanInlay);
            }
        }
    }

    void OnClick()
    {
        // Runs before the state is read, on every click, including clicks in preview states.
        EquipInformationFrame.Instance.CheckEquipBatchMessages();

        // Recorded for every state, even those that open no frame.
        GemInlayConfirmFrame.InlayState = State;

        switch ( State )
        {
            case XDataGemInlayItem.EGemSoltCurState.eNoGemFit:
            case XDataGemInlayItem.EGemSoltCurState.eNoGemFitAndLevelNotEnough:
            case XDataGemInlayItem.EGemSoltCurState.eCanSynThesis:
            case XDataGemInlayItem.EGemSoltCurState.eCanSynThesisButLevelNotEnough:
                // The gem, slot and state go into static fields of the acquire frame before a
                // frame is activated by id.
                GemAcquireStatckFrame.GemGid = GemGid;
                GemAcquireStatckFrame.Slot = SoltNum;
                GemAcquireStatckFrame.CurrentSoltState = State;
                App.Game.GUIFrameMgr.Active(254);
                break;
            case XDataGemInlayItem.EGemSoltCurState.eCanInlay:
                GemInlayConfirmFrame.GemGid = GemGid;
                GemInlayConfirmFrame.Slot = SoltNum;
                App.Game.GUIFrameMgr.Active(258);
                break;
            case XDataGemInlayItem.EGemSoltCurState.eLevelNotEnough:
                GemInlayConfirmFrame.GemGid = GemGid;
                GemInlayConfirmFrame.Slot = SoltNum;
                App.Game.GUIFrameMgr.Active(258);
                break;
            case XDataGemInlayItem.EGemSoltCurState.eAlreadyInlayed:
                GemInlayConfirmFrame.GemGid = GemGid;
                GemInlayConfirmFrame.Slot = SoltNum;
                App.Game.GUIFrameMgr.Active(258);
                break;
            // Preview slots open nothing; only the guide checks below run.
            case XDataGemInlayItem.EGemSoltCurState.ePreviewInlayed:
            case XDataGemInlayItem.EGemSoltCurState.ePreviewNotInlayed:
                break;
            default:
                break;
        }

        // Each test re-reads the active guide, so after NextStep the later tests apply to the new
        // step. A guide that steps from one gem slot target to a later-tested one can advance more
        // than once per click.
        if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Camera/Anchor/Panel/touxiang/GemParent/Gem2")
        {
            App.Game.NewbieGuideMgr.NextStep();
        }
        if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Camera/Anchor/Panel/touxiang/GemParent/Gem1")
        {
            App.Game.NewbieGuideMgr.NextStep();
        }
        if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Camera/Anchor/Panel/touxiang/GemParent/Gem0")
        {
            App.Game.NewbieGuideMgr.NextStep();
        }
    }

    #region Data Script Binding
    private void Awake(){
        XDataGemInlayItem dataScript = GetComponent<XDataGemInlayItem>();
        if (dataScript != null){
            this.enabled = dataScript.enabled;
            // GemGid, SoltNum and State also come from the data component, so OnClick has values
            // even before Init runs.
            this.GemGid = dataScript.GemGid;
            this.SoltNum = dataScript.SoltNum;
            this.State = dataScript.State;
            this.Icon = dataScript.Icon;
            this.MainText = dataScript.MainText;
            this.Att = dataScript.Att;
            this.ScaleScript = dataScript.ScaleScript;
            this.AddIcon = dataScript.AddIcon;
        }
    }
    #endregion
}
#endregion
