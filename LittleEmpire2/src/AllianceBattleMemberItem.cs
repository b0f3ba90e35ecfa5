/*
 * A selectable alliance member entry for choosing war participants. Selection lives in the static
 * AllianceSelectedMembers list rather than in the item, so a rebuilt entry restores its state from
 * that list in InitiateByData. Each click toggles the member's id in the list and asks an ancestor
 * to recount through RefreshWarMemberCount.
 */
using LittleEmpire2.GameLogic.UI.Utils;
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.Base.Util;
using UnityEngine;
using config;

public class AllianceBattleMemberItem : MonoBehaviour {
    /// <summary>
    /// Shared by every instance and not cleared here. Each id appears at most once because OnClick
    /// checks Contains before Add.
    /// </summary>
    public static List<long> AllianceSelectedMembers = new List<long>();

    public UISprite Icon;
    
    public UILabel  Name;
    public UILabel  Level;
    public UILabel  Power;

    public UISprite StatusIcon;

    public UISprite SelectedMark;
    
    public UILabel  IsActiveMember;

    public bool     EnableGroupSelected;

    private bool      IsSelected;

    private view.PBViewAllianceMember member;

    void InitiateByData(object data) {
        member = (view.PBViewAllianceMember)data;

        this.IsSelected = AllianceSelectedMembers.Contains(member.id);

        if(null != SelectedMark) {
            // SelectedMark is shown while the member is not selected, both here and in OnClick.
            SelectedMark.enabled = !this.IsSelected;
        }

        InitAllianceMember(member);

        // Toggling the object off and on runs OnDisable and OnEnable on its components so they
        // pick up the new values.
        this.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }

    public void InitAllianceMember(view.PBViewAllianceMember me) {
        member = me;

        Icon.spriteName = UIUtils.GetUserIcon(me.icon);
        Name.text = member.name;
        // Level is shown plus one, so level 0 prints "Lv.1".
        Level.text = "Lv." + (member.level + 1).ToString();
        Power.text = member.powerRank.ToString();

        if(null != IsActiveMember) {
            IsActiveMember.enabled = me.active;
        }

        if (member.title == (int)AllianceOfficeType.OFFICE_SECOND_LEADER) {
            StatusIcon.spriteName = "icon_leader";
        } else if (member.title == (int)AllianceOfficeType.OFFICE_CO_LEADER) {
            StatusIcon.spriteName = "icon_leader2";
        }else {
            StatusIcon.spriteName = "null";
        }
    }

    void OnClick() {
        // With EnableGroupSelected false, clicks do nothing.
        if(this.EnableGroupSelected) {
            this.IsSelected = !IsSelected;

            if(null != SelectedMark) {
                SelectedMark.enabled = !this.IsSelected;
            }

            if(IsSelected) {
                if(!AllianceSelectedMembers.Contains(member.id)) {
                    AllianceSelectedMembers.Add(member.id);
                }
            }else {
                AllianceSelectedMembers.Remove(member.id);
            }

            // SendMessageUpwards with default options requires a receiver on this object or an
            // ancestor; Unity logs an error when there is none.
            SendMessageUpwards("RefreshWarMemberCount");
        }
    }

	void Awake () {
        XDataAllianceBattleMemberItem xdata = this.GetComponent<XDataAllianceBattleMemberItem>();
        if(null != xdata) {
            this.enabled = xdata.enabled;
            Icon = xdata.Icon;
            Name = xdata.Name;
            Level = xdata.Level;
            Power = xdata.Power;
            StatusIcon = xdata.StatusIcon;
            SelectedMark = xdata.SelectedMark;
            IsActiveMember = xdata.IsActiveMember;
            EnableGroupSelected = xdata.EnableGroupSelected;
        }
    }
}
