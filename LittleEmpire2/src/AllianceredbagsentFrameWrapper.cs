/*
 * Lets a player send an alliance red packet at one of three fixed amounts, read from guildBet.
 * InitAllianceRedBagSent sets the balance label, AllianceId and M1–M3; until it runs, the amounts
 * stay 0. Each of the three click handlers opens a confirm dialog with its amount. On confirm it
 * rechecks the balance, then sends a request for AllianceId. A successful reply runs
 * InitAllianceRedBagSent again to refresh the display, closes RedPacketGetFrame and shows a toast.
 * OnAbout shows a localized help text.
 */
using System;
using UnityEngine;

public partial class AllianceredbagsentFrameWrapper : MonoBehaviour
{
    //UI
    public UILabel CurMojo;
    /// <summary>
    /// Mojo1–Mojo3 show M1–M3, the amounts for the left, middle and right buttons.
    /// </summary>
    public UILabel Mojo1;
    public UILabel Mojo2;
    public UILabel Mojo3;

    /// <summary>
    /// Filled from the user's alliance key in InitAllianceRedBagSent. Every send request uses it as
    /// the target.
    /// </summary>
    public long AllianceId;

    /// <summary>
    /// The three send amounts. Each click handler puts its amount into the dialog text and uses it
    /// for the balance check and the request.
    /// </summary>
    int M1;
    int M2;
    int M3;


	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    public void OnAbout()
    {
        // The localized text holds literal backslash-n pairs, which are turned into real line
        // breaks here.
        string about = LittleEmpire2.MultilanguageMgr.GetMutiText("text_2210").Replace("\\n", "\n");
        // This removes every space, including the spaces between words.
        about = about.Replace(" ",String.Empty);
        LittleEmpire2.GameLogic.UI.DescriptionDialogFrame.Instance.ShowDescriptionDialog(about, string.Empty);
    }

    /// <summary>
    /// The confirm dialog's "{0}" is replaced with M1. Pressing cancel does nothing.
    /// </summary>
    private void OnClickLeft()
    {
        LittleEmpire2.GameLogic.UI.UICommon.ShowCommonDlg(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2238").Replace("{0}", M1.ToString()),
            LittleEmpire2.GameLogic.UI.CommonDialogFrameTextStyle.EMid,
            LittleEmpire2.GameLogic.UI.CommonDialogFrameStyle.ENormal,
            delegate(bool confirm)
            {
                if (confirm)
                {
                    LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
                    // The balance is read when the player confirms, not when the dialog opened, so
                    // changes in between count.
                    if (user.ViewUser.mojo < M1)
                    {
                        LittleEmpire2.GameLogic.UI.UICommon.ToBuyDiamond();
                        return;
                    }
                    LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendRedEnvelopeForAllianceSendRequset(AllianceId, M1, delegate(rpc.PBBaseMessage msgReq, rpc.PBBaseMessage msgRsp)
                    {
                        // Refreshing straight after success updates the shown balance. A failed
                        // reply leaves the frame as it is.
                        if (msgRsp.redEnvelopeForAllianceSend.commonResponse.success)
                        {
                            //刷新用户数据
                            InitAllianceRedBagSent();
                            LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.RedPacketGetFrame);
                            //发送成功
                            LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2190"));
                        }
                    });
                }
            },
            true
            );
    }

    /// <summary>
    /// Same flow as OnClickLeft, using the middle amount M2.
    /// </summary>
    void OnClickMid()
    {
        LittleEmpire2.GameLogic.UI.UICommon.ShowCommonDlg(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2238").Replace("{0}", M2.ToString()),
            LittleEmpire2.GameLogic.UI.CommonDialogFrameTextStyle.EMid,
            LittleEmpire2.GameLogic.UI.CommonDialogFrameStyle.ENormal,
            delegate(bool confirm)
            {
                if (confirm)
                {
                    LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
                    if (user.ViewUser.mojo < M2)
                    {
                        LittleEmpire2.GameLogic.UI.UICommon.ToBuyDiamond();
                        return;
                    }
                    LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendRedEnvelopeForAllianceSendRequset(AllianceId, M2, delegate(rpc.PBBaseMessage msgReq, rpc.PBBaseMessage msgRsp)
                    {
                        if (msgRsp.redEnvelopeForAllianceSend.commonResponse.success)
                        {
                            //刷新用户数据
                            InitAllianceRedBagSent();
                            LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.RedPacketGetFrame);
                            //发送成功
                            LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2190"));
                        }
                    });
                }
            },
            true
            );
    }

    /// <summary>
    /// Same flow as OnClickLeft, using the right amount M3.
    /// </summary>
    void OnClickRight()
    {
        LittleEmpire2.GameLogic.UI.UICommon.ShowCommonDlg(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2238").Replace("{0}", M3.ToString()),
            LittleEmpire2.GameLogic.UI.CommonDialogFrameTextStyle.EMid,
            LittleEmpire2.GameLogic.UI.CommonDialogFrameStyle.ENormal,
            delegate(bool confirm)
            {
                if (confirm)
                {
                    LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
                    if (user.ViewUser.mojo < M3)
                    {
                        LittleEmpire2.GameLogic.UI.UICommon.ToBuyDiamond();
                        return;
                    }
                    LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendRedEnvelopeForAllianceSendRequset(AllianceId, M3, delegate(rpc.PBBaseMessage msgReq, rpc.PBBaseMessage msgRsp)
                    {
                        if (msgRsp.redEnvelopeForAllianceSend.commonResponse.success)
                        {
                            //刷新用户数据
                            InitAllianceRedBagSent();
                            LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.RedPacketGetFrame);
                            //发送成功
                            LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2190"));
                        }
                    });
                }
            },
            true
            );
    }

    /// <summary>
    /// Reads the current balance and alliance key from the user data system and the three amounts
    /// from the global config, then writes them to the labels.
    /// </summary>
    private void InitAllianceRedBagSent()
    {
        LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        CurMojo.text = user.ViewUser.mojo.ToString();
        AllianceId = user.ViewUser.alliance.allianceSimple.key;

        // guildBet holds three entries per config. Indices 1, 4 and 7 are the second entry of the
        // first three groups, while the open frame's cost uses the third entry (2, 5, 8).
        M1 = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.guildBet[1];
        M2 = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.guildBet[4];
        M3 = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.guildBet[7];

        Mojo1.text = M1.ToString();
        Mojo2.text = M2.ToString();
        Mojo3.text = M3.ToString();
    }

    /// <summary>
    /// Only hides this frame; the amounts and AllianceId stay in place for the next Init.
    /// </summary>
    public void OnCloseAllianceRedPacketSend()
    {
        LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceredbagsentFrame);
    }
}
