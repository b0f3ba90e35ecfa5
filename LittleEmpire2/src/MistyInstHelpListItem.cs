/*
 * Shows a friend's help request for the Misty instance: the friend's name and level, an avatar
 * framed and tinted by destiny quality, the send time, a localized description, and whether the
 * request can still be answered. Pressing help sends a prepare request for the stored invite ID if
 * the user may still help. Otherwise it shows a toast.
 */
using System;
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class MistyInstHelpListItem : MonoBehaviour 
{
    public GameObject IconObj;
    public UILabel NameLabel;
    public UILabel LevelLabel;
    public UILabel TimeLabel;
    public UILabel DescLabel;
    public GameObject ChallengeObj;
    public GameObject TimeOutObj;

    PBViewMistyFriendHelp helpInfo;

	// Use this for initialization
	void Start () 
	{
	
	}

    /// <summary>
    /// obj must be a PBViewMistyFriendHelp; it is kept so OnHelpClick can read its inviteId.
    /// </summary>
    public void InitiateByData(object obj)
    {
        PBViewMistyFriendHelp item = obj as PBViewMistyFriendHelp;
        helpInfo = item;
        NameLabel.text = item.friendName;
        // The level is stored zero-based, so friendLevel 9 shows as "Lv.10".
        LevelLabel.text = String.Format("Lv.{0}", (item.friendLevel + 1));

        LotteryItem iconItem = IconObj.GetComponent<LotteryItem>();
        int qual = LittleEmpire2.App.Game.ConfigureMgr.GetDestinyQuality(item.destinyLevel);
        iconItem.IconBackGound.spriteName = UIUtils.GetUserPlayerFrameByQuality(qual);
        iconItem.IconBackGoundTex.color = UIUtils.GetTextColorByHeroQuality(qual);
        iconItem.Icon.spriteName = App.Game.ConfigureMgr.GetAvatarIconName(item.friendIcon);

        // sendTime is divided by 1000 before ServerLongToDateTime converts it.
        DateTime temp = SysUtil.ServerLongToDateTime(item.sendTime / 1000);
        TimeLabel.text =  SysUtil.ToChatDateTimeString(temp);

        // The localized text is a format string whose placeholders are filled from textParams in
        // order.
        DescLabel.text = String.Format(MultilanguageMgr.GetMutiText(item.textId),item.textParams.ToArray());

        // State 0 shows the challenge button; any other state shows the timed-out marker instead.
        if (item.state == 0)
        {
            ChallengeObj.SetActive(true);
            TimeOutObj.SetActive(false);
        }
        else
        {
            ChallengeObj.SetActive(false);
            TimeOutObj.SetActive(true);
        }
    }

    public void OnHelpClick()
    {
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        if (user.MistyInstCanHelp())
        {
            Int64 inviteId = helpInfo.inviteId;
            HttpMistyInstSender.SendPBMistyPrepareMessage(0, inviteId);
        }
        else
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2394"), 0.0f);
        }
    }

    void Awake()
    {
        XDataMistyInstHelpListItem unit = this.gameObject.GetComponent<XDataMistyInstHelpListItem>();

        if(unit != null)
        {
            enabled         = unit.enabled;
            
            IconObj         = unit.IconObj;
            NameLabel       = unit.NameLabel;
            LevelLabel      = unit.LevelLabel;
            TimeLabel       = unit.TimeLabel;
            DescLabel       = unit.DescLabel;
            ChallengeObj    = unit.ChallengeObj;
            TimeOutObj      = unit.TimeOutObj;
        }
    }
}
