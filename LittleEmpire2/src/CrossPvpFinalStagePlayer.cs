/*
 * Shows one player in the cross-server PvP final stage: server, name, avatar, and a quality-based
 * frame and colors. When MaskObj is present, it also shows a mask when the player lost their last
 * recorded match. Only the InitUI overload that takes a VS table stores that table. OnClick needs
 * the table and returns immediately when it is missing, so entries built from the string overload
 * ignore clicks.
 */
using System;
using System.Linq;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic;
using LittleEmpire2.Base.Util;
using rpc;
using view;
using config;
using LittleEmpire2.GameLogic.UI;

public class CrossPvPFinalStagePlayer : MonoBehaviour
{
    public UILabel ServerName;
    public UILabel PlayerName;
    public UISprite Border;
    public UISprite BackGround;
    public UISprite Icon;
    public GameObject MaskObj;
    public GameObject BetObj;
    /// <summary>
    /// Set only by the VS-table overload of InitUI. It stays null otherwise, which makes OnClick
    /// return without doing anything.
    /// </summary>
    private PBViewForwardBattleVSTable table;

	// Use this for initialization
	void Start () {
	}

    public void InitUI(PBViewForwardBattleVSTable vs)
    {
        table = vs;
        ServerName.text = vs.server;
        PlayerName.text = vs.name;
        setIcon(vs.icon);
        int quilityLevel = App.Game.ConfigureMgr.GetDestinyQuality(vs.quality);
        Border.spriteName = UIUtils.GetUserPlayerFrameByQuality(quilityLevel);
        BackGround.color = UIUtils.GetTextColorByHeroQuality(quilityLevel);
        PlayerName.color = UIUtils.GetTextColorByHeroQuality(quilityLevel);
        if (MaskObj != null)
        {
            // The last entry of wins is the most recent result, and an empty list counts as a win.
            // So wins {true, false} shows the mask, and an empty list hides it.
            bool lastWin = vs.wins.Count > 0 ? vs.wins.Last() : true;
            MaskObj.SetActive(!lastWin);
        }
    }

    public void InitUI(string icon, string name, string server, int destiny)
    {
        setIcon(icon);
        PlayerName.text = name;
        ServerName.text = server;
        int quilityLevel = App.Game.ConfigureMgr.GetDestinyQuality(destiny);
        Border.spriteName = UIUtils.GetUserPlayerFrameByQuality(quilityLevel);
        BackGround.color = UIUtils.GetTextColorByHeroQuality(quilityLevel);
        PlayerName.color = UIUtils.GetTextColorByHeroQuality(quilityLevel);
    }

    /// <summary>
    /// A numeric string is treated as an avatar id and resolved through configuration, so "12" uses
    /// GetAvatarIconName(12). Any other string is used directly as the sprite name.
    /// </summary>
    private void setIcon(string iconstr)
    {
        int icon;
        if(int.TryParse(iconstr,out icon))
        {
            Icon.spriteName = App.Game.ConfigureMgr.GetAvatarIconName(icon);
        }
        else
        {
            Icon.spriteName = iconstr;
        }
    }

    public void OnClick()
    {
        if(table == null)
        {
            return;
        }
        // The next-round time is divided by 1000 before being compared with the current server
        // time.
        bool lastWin = table.wins.Count > 0 ? table.wins.Last() : true;
        long nextRoundTime = App.Game.DataSysMgr.DataSysUser.GetCrossPvPNextRoundTime() / 1000;
        DateTime dtUtcNow = DateTime.UtcNow;
        long now = SysUtil.DateTimeToServerLong(dtUtcNow);
        ViewForwardBattle battle = App.Game.DataSysMgr.DataSysUser.ViewUser.forwardBattle;
        bool enterBattle = battle.state == (int)EBattleState.EBattleState_FBHall;
        // Visiting the layout is allowed while the battle is in the hall state, or when the player
        // lost their last match, or when the next round is more than 3600 away. Otherwise a
        // localized toast is shown.
        if (enterBattle || !lastWin || nextRoundTime - now > 3600)
        {
            HttpCrossPvpSender.SendPBForwardBattleVisitArmyLayout(table.userId);
        }
        else
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2542"),0.0f);
        }
    }

    void Awake()
    {
        XDataCrossPvPFinalStagePlayer XData = GetComponent<XDataCrossPvPFinalStagePlayer>();

        if (XData != null)
        {
            enabled = XData.enabled;
            ServerName = XData.ServerName;
            PlayerName = XData.PlayerName;
            Border = XData.Border;
            BackGround = XData.BackGround;
            Icon = XData.Icon;
            MaskObj = XData.MaskObj;
            BetObj = XData.BetObj;
        }
    }
}
