/*
 * Shows one alliance red packet and lets the player try to open it. InitAllianceredbagopenFrame
 * fills the labels from AllianceredbagopenFrame.Instance.Packet, the user data system and the
 * global config, so Packet must be set before it runs. GetCost and OnCreateOrGetRedPacket read the
 * same packet, and GetCost picks its price from the same guildBet table. Opening first checks the
 * player's diamond balance on the client, then sends a request. A successful reply either hands
 * the packet to RedPacketGetFrame or shows a toast, and in both cases the list frame is closed.
 */
using System;
using UnityEngine;

public partial class AllianceredbagopenFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Shows the packet's mojo amount.
    /// </summary>
    public UILabel RedPacketMoney;
    //[xx人开了xx红包]      红包信息
    public UILabel FirstPlayerName;
    //[上次未开启的人 xxx]  上次红包记录
    public UILabel LastPlayerName;
    //[已经尝试的次数xxx]   尝试次数
    public UILabel TryTimes;

    /// <summary>
    /// Shows the value from GetCost, the same price OnCreateOrGetRedPacket checks against the
    /// balance.
    /// </summary>
    public UILabel Cost;

    //[目前钻石:xxx]
    public UILabel CurMojo;
    //[有效时间 xx]
    public UILabel LeftTime;
    //开启按钮
    public GameObject OpenBtn;
    //描述文本
    public GameObject TextDesc;
    
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    /// <summary>
    /// guildBet is a flat table with three entries per packet config, and configIndex counts from
    /// 1. The cost is the third entry of the group: configIndex 2 gives (2-1)*3+2 = index 5.
    /// </summary>
    private int GetCost()
    {
        int configIndex = LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet.configIndex;
        return LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.guildBet[(configIndex - 1) * 3 + 2];
    }

    public void InitAllianceredbagopenFrame()
    {
        RedPacketMoney.text = LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet.mojo.ToString();
        FirstPlayerName.text = LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet.userName;
        LastPlayerName.text = LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet.lastFailOpenUser;
        TryTimes.text = LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet.failOpenCount.ToString();
        Cost.text = GetCost().ToString();
        LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        CurMojo.text = user.ViewUser.mojo.ToString();
        // The packet time is divided by 1000 with integer division before conversion, so for
        // example 1500999 becomes 1500.
        DateTime dt = LittleEmpire2.Base.Util.SysUtil.ServerLongToDateTime(LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet.time / 1000);
        // The expiry shown in LeftTime is the packet time plus this many minutes from the global
        // config.
        float mintues = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.guildBetReturnTime;

        // Both branches add the same minutes. canJoin only changes the text key used and whether
        // the open button is visible.
        if (LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet.canJoin)
        {
            dt = dt.AddMinutes(mintues);
            LeftTime.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_2166").Replace("{0}", LittleEmpire2.Base.Util.SysUtil.ToChatDateTimeString(dt));
            OpenBtn.SetActive(true);
        }
        else
        {
            dt = dt.AddMinutes(mintues);
            LeftTime.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_2253").Replace("{0}", LittleEmpire2.Base.Util.SysUtil.ToChatDateTimeString(dt));
            OpenBtn.SetActive(false);
        }

        // TextDesc is hidden only when the viewing user's id equals the packet's userId.
        if (user.ViewUser.userInfo.id == LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet.userId)
        {
            TextDesc.SetActive(false);
        }
        else
        {
            TextDesc.SetActive(true);
        }
        
    }

    public void OnCloseAllianceRedbagOpen()
    {
        LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceredbagopenFrame);
    }

    public void OnCreateOrGetRedPacket()
    {
        LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
        // The balance is checked on the client first. If it is too low, the buy-diamond flow opens
        // and no request is sent.
        if (user.ViewUser.mojo < GetCost())
        {
            LittleEmpire2.GameLogic.UI.UICommon.ToBuyDiamond();
            return;
        }

        // The callback does nothing when the server reports failure, so the frame stays open.
        LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendRedEnvelopeForAllianceOpenRequset(LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet.id, delegate(rpc.PBBaseMessage msgReq, rpc.PBBaseMessage msgRsp)
        {
            if (msgRsp.redEnvelopeForAllianceOpen.commonResponse.success)
            {
                // The packet is stored on RedPacketGetFrame before that frame is activated, so it
                // can read the packet when it opens.
                if (msgRsp.redEnvelopeForAllianceOpen.response.mojoGain > 0)
                {
                    LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceredbagopenFrame);
                    LittleEmpire2.GameLogic.UI.RedPacketGetFrame.Instance.AlliancePacket = LittleEmpire2.GameLogic.UI.AllianceredbagopenFrame.Instance.Packet;
                    LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.RedPacketGetFrame);
                }
                else
                {
                    LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2237"));
                    LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceredbagopenFrame);
                }

                // The list frame is closed after either successful outcome, whether or not any
                // mojo was gained.
                LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceredbaglistFrame);
            }
        });
    }
}
