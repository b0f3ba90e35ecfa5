/*
 * Backs a dashboard for one alliance member, stored in AllianceHostDashBoardFrame.CachedMember, in
 * two modes. The management panel shows actions on that member. The donation panel lets the local
 * player contribute mojo. InitUIManage and InitUIDonate each fill the shared header through
 * InitUser and reveal their own panel. The action methods send a request for CachedMember and
 * close the frame through CloseUI without waiting for a reply. The donation flow keeps the typed
 * amount in currentDonate and checks it against the daily remaining allowance on each input
 * change. It checks it again against held mojo on click, before sending.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using System;
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;

/// <summary>
/// 联盟成员快捷操作界面
/// </summary>
public class AllianceHostDashBoardFrameWrapper : MonoBehaviour 
{
    #region 头部信息

        /// <summary>
        /// 头部信息GO
        /// </summary>
        public GameObject GoPanelHead;

        /// <summary>
        /// 操作界面GO
        /// </summary>
        public GameObject GoPanelButtons;

        /// <summary>
        /// 贡献界面GO
        /// </summary>
        public GameObject GoPanelDonate;

        /// <summary>
        /// 姓名
        /// </summary>
        public GameObject GoName;

        /// <summary>
        /// 累计贡献
        /// </summary>
        public GameObject GoDonateAll;

        /// <summary>
        /// 最后贡献
        /// </summary>
        public GameObject GoDonateLast;

        /// <summary>
        /// 头像图片
        /// </summary>
        public UISprite HeadIcon;

        /// <summary>
        /// 头像框图片
        /// </summary>
        public UISprite SpFrame;

        /// <summary>
        /// 头像框阴影
        /// </summary>
        public UISprite SpTexture;

        /// <summary>
        /// 角色名字
        /// </summary>
        public UILabel Name;

        /// <summary>
        /// 角色等级
        /// </summary>
        public UILabel Level;
    #endregion
    #region 操作区域

        /// <summary>
        /// 晋升
        /// </summary>
        public GameObject PromotionButton;

        /// <summary>
        /// 贬职
        /// </summary>
        public GameObject DemotionButton;

        /// <summary>
        /// 入位
        /// </summary>
        public GameObject TransferButton;

        /// <summary>
        /// 加为好友
        /// </summary>
        public GameObject BtnFriend;        

        /// <summary>
        /// 累计slider
        /// </summary>
        public UISlider Slider;

        /// <summary>
        /// 联盟贡献增加按钮
        /// </summary>
        public UISprite SpDonateAdd;

        /// <summary>
        /// 联盟贡献测试减少按钮
        /// </summary>
        public UISprite SpDobateDec;

        /// <summary>
        /// 联盟贡献数值显示
        /// </summary>
        public UILabel LabDonateValue;

        /// <summary>
        /// 联盟贡献数值隔天显示
        /// </summary>
        public UILabel LabDonateTip;

        /// <summary>
        /// 联盟贡献按钮
        /// </summary>
        public UIButton BtnDonate;

        /// <summary>
        /// 输入字段
        /// </summary>
        public UIInput InputDonate;

        /// <summary>
        ///  effect
        /// </summary>
        public GameObject OnInputEffect;

    #endregion

    /// <summary>
    /// 当前自己的职位
    /// </summary>
    private int currentTitle;

    /// <summary>
    /// 当前拥有贡献
    /// </summary>
    private int currentDonate;

    /// <summary>
    /// 可以拥有的贡献
    /// </summary>
    private float allDonate;

    /// <summary>
    /// 初始化角色信息
    /// </summary>
    private void InitUser()
    {
        // The header comes from CachedMember. The shown level is the stored level plus one, so a
        // stored 9 reads "Lv.10".
        HeadIcon.spriteName = UIUtils.GetUserIcon(AllianceHostDashBoardFrame.CachedMember.icon);
        // The frame sprite and the shadow colour both derive from the member's destiny quality.
        int quality = App.Game.ConfigureMgr.GetDestinyQuality(AllianceHostDashBoardFrame.CachedMember.userDestiny);
        SpFrame.spriteName = UIUtils.GetUserPlayerFrameByQuality(quality);
        SpTexture.color = UIUtils.GetTextColorByHeroQuality(quality);
        Name.text = AllianceHostDashBoardFrame.CachedMember.name;
        Level.text = "Lv." + (AllianceHostDashBoardFrame.CachedMember.level + 1);
        // Here the contribution rows get CachedMember's figures. OnDonateValueRefresh later calls
        // RefreshDonate with the local player's own member entry, which overwrites them.
        RefreshDonate(AllianceHostDashBoardFrame.CachedMember);
    }

    /// <summary>
    /// 显示管理界面
    /// </summary>
    private void InitUIManage()
    {
        this.GoPanelButtons.SetActive(true);
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        // The local player must appear in their own alliance's member list. Find returns null
        // otherwise, and reading title would then throw.
        var myMember = dataUser.ViewUser.alliance.members.Find((view.PBViewAllianceMember member) =>
        {
            return member.id == dataUser.ViewUser.userInfo.id;
        });
        // 目标就是我
        this.currentTitle = myMember.title;
        // currentTitle is set before the header is built and before the role buttons are decided
        // below.
        InitUser();

        // Only a chief gets role buttons. Transfer is always shown, then demotion for an officer
        // target or promotion for any other target. Any other title gets none.
        if (currentTitle == (int)AllianceChiefTitle.AllianceTitleChief)
        {
            TransferButton.SetActive(true);
            if (AllianceHostDashBoardFrame.CachedMember.title == (int)AllianceChiefTitle.AllianceTitleOfficer)
            {
                PromotionButton.SetActive(false);
                DemotionButton.SetActive(true);
            }
            else
            {
                PromotionButton.SetActive(true);
                DemotionButton.SetActive(false);
            }
        }
        else
        {
            PromotionButton.SetActive(false);
            TransferButton.SetActive(false);
            DemotionButton.SetActive(false);
        }

        // 是否已经是好友的
        DataSysFriends dataFriend = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_FRIENDS) as DataSysFriends;
        // When the target is already a friend, both the button state and its collider are turned
        // off. Nothing in this class turns them back on.
        if (dataFriend.IsMyFriend(AllianceHostDashBoardFrame.CachedMember.id))
        {
            BtnFriend.GetComponent<UIButton>().isEnabled = false;
            BtnFriend.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// 显示贡献界面
    /// </summary>
    private void InitUIDonate()
    {
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        // The daily contribution cap grows with level and VIP, both counted from zero. For
        // example, factors 10 and 5 with level 9 and VIP 2 give 10*10 + 5*3 = 115.
        allDonate = App.Game.ConfigureMgr.Cfg.globalConf.contributionLvFactor * (dataUser.ViewUser.level + 1) + App.Game.ConfigureMgr.Cfg.globalConf.contributionVipFactor * (dataUser.ViewUser.vip.vipLevel + 1);
        this.GoPanelDonate.SetActive(true);
        InitUser();
        this.InputDonate.defaultText = MultilanguageMgr.GetMutiText("text_248");
        // Shows the alliance level's per-unit mojoExp and mojoScore, each multiplied by 10.
        this.LabDonateTip.text = string.Format(MultilanguageMgr.GetMutiText("text_2182"), App.Game.ConfigureMgr.GetAllianceLvConf(dataUser.ViewUser.alliance.allianceSimple.level).mojoExp * 10 ,App.Game.ConfigureMgr.GetAllianceLvConf(dataUser.ViewUser.alliance.allianceSimple.level).mojoScore *10);
        EventDelegate.Add(this.InputDonate.onChange, () =>
        {
            int parsedDonate = 0;
            // Any text that does not parse as an int, including empty text, only hides the effect
            // and leaves currentDonate unchanged.
            if (int.TryParse(this.InputDonate.value,out parsedDonate))
            {
                this.currentDonate = Convert.ToInt32(this.InputDonate.value);
                // An amount above the daily remaining allowance resets the input to its default
                // text, zeroes currentDonate and shows a toast.
                if (currentDonate > dataUser.ViewUser.allianceAttribute.leftDailyMojo)
                {
                    this.InputDonate.value = this.InputDonate.defaultText;
                    this.currentDonate = 0;
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2183"));
                }
                else if (currentDonate <= 0)
                {
                    this.InputDonate.value = string.Empty;
                    this.OnInputEffect.SetActive(false);
                }
                else
                {
                    // A valid amount shows the input effect once and refreshes the progress
                    // display.
                    if(!this.OnInputEffect.activeSelf)
                    {
                        this.OnInputEffect.SetActive(true);
                    }
                    OnDonateValueRefresh();
                }
            }
            else
            {
                if (this.OnInputEffect.activeSelf)
                    this.OnInputEffect.SetActive(false);
            }
        });

        // Draws the progress once before any input arrives.
        OnDonateValueRefresh(); 
        EventDelegate.Add(this.BtnDonate.onClick, () =>
        {
            DataSysUser dataUserLocal = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            // The held mojo is re-read at click time. If it is short, the shop's insufficient-mojo
            // handling runs, and the amount and input are cleared before returning.
            if (currentDonate > dataUserLocal.ViewUser.mojo)
            {
                // 幻晶不足
                ShopFrame.Instance.DealInsufficientMojo();
                this.currentDonate = 0;
                this.InputDonate.value = string.Empty;
                return;
            }
            // The request goes out only when the allowance is non-zero, the amount fits in it and
            // the amount is non-zero; otherwise the click does nothing.
            if (dataUser.ViewUser.allianceAttribute.leftDailyMojo != 0 && currentDonate <= dataUser.ViewUser.allianceAttribute.leftDailyMojo && currentDonate!=0)
            {
                // 贡献
                HttpAllianceSender.SendPBAllianceContributeMessage(currentDonate, (reqMsg, reqRsp) =>
                {                    
                    this.InputDonate.value = this.InputDonate.defaultText;
                    this.OnInputEffect.SetActive(false);

                    DataSysUser datauser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                    // The reward toast uses the alliance level's per-unit rates times the amount.
                    // Score is truncated to int, so 1.5 per unit for 7 units shows 10.
                    float getScore = App.Game.ConfigureMgr.GetAllianceLvConf(datauser.ViewUser.alliance.allianceSimple.level).mojoScore * (float)currentDonate;
                    UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_2229"), App.Game.ConfigureMgr.GetAllianceLvConf(datauser.ViewUser.alliance.allianceSimple.level).mojoExp * currentDonate, (int)getScore));
                    // currentDonate is zeroed only after the toast has read it.
                    this.currentDonate = 0;
                    OnDonateValueRefresh();                    
                    // The main alliance frame refreshes through its wrapper's named function.
                    AllianceMainFrame.Instance.CallWapperFunction("Refresh");
                });
            }
        });
    }

    /// <summary>
    /// 刷新联盟贡献显示数据
    /// </summary>
    private void OnDonateValueRefresh()
    {
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        // part is the share of the daily cap already used, with allDonate truncated to int. With a
        // cap of 115 and 40 left, the label reads "75/115" and the slider sits at about 0.65. A
        // cap of 0 makes the slider value NaN or infinite.
        int part = (int)this.allDonate - dataUser.ViewUser.allianceAttribute.leftDailyMojo;
        this.LabDonateValue.text = string.Format("{0}/{1}", part, this.allDonate);
        this.Slider.value = part / (float)this.allDonate;
        RefreshDonate(dataUser.ViewUser.allianceMember);
    }

    /// <summary>
    /// 贡献数值的刷新
    /// </summary>
    /// <param name="allimem"></param>
    private void RefreshDonate(view.PBViewAllianceMember allimem)
    {
        // The name row fills only its type label; the two contribution rows fill both their type
        // and value labels.
        this.GoName.GetComponent<TypeValuePairItem>().LabType.text = allimem.name;
        this.GoDonateAll.GetComponent<TypeValuePairItem>().LabType.text = MultilanguageMgr.GetMutiText("text_2135");
        this.GoDonateAll.GetComponent<TypeValuePairItem>().LabValue.text = allimem.totalContributeXp.ToString();
        this.GoDonateLast.GetComponent<TypeValuePairItem>().LabType.text = MultilanguageMgr.GetMutiText("text_2136");
        this.GoDonateLast.GetComponent<TypeValuePairItem>().LabValue.text = allimem.lastContributeXp.ToString();
    }

    /// <summary>
    /// 对方的家
    /// </summary>
    private void ViewHome()
    {
        // The visit request is sent and the frame closes at once; the reply is not awaited here.
        HttpSocialSender.SendVisitUserRequset(AllianceHostDashBoardFrame.CachedMember.id);
        CloseUI();
    }

    /// <summary>
    /// 加为好友
    /// </summary>
    private void ApplyFriend()
    {
        // Same send-then-close pattern as ViewHome, for a friend request.
        HttpSocialSender.SendAddFriendRequset(AllianceHostDashBoardFrame.CachedMember.id);
        CloseUI();
    }

    /// <summary>
    /// 发送邮件
    /// </summary>
    private void SendMail()
    {
        // A new MailItem carries the target's name and id as Sender. It is handed to the compose
        // frame as OriginMailItem, with alliance mail off, before that frame is activated.
        MailComposeFrame frame = (MailComposeFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.MailComposeFrame);
        MailItem objItem = new MailItem();
        objItem.Sender = AllianceHostDashBoardFrame.CachedMember.name;
        objItem.SenderID = AllianceHostDashBoardFrame.CachedMember.id;
        frame.IsAllianceMail = false;
        frame.OriginMailItem = objItem;
        App.Game.GUIFrameMgr.Active(GUIFrameID.MailComposeFrame);
        CloseUI();
    }

    /// <summary>
    /// 晋升此人
    /// </summary>
    private void Promotion()
    {
        HttpAllianceSender.SendPBAlliancePromotionMessage(AllianceHostDashBoardFrame.CachedMember.id);
        CloseUI();
    }

    /// <summary>
    /// 贬职此人
    /// </summary>
    private void Demotion()
    {
        HttpAllianceSender.SendPBAllianceDemotionMessage(AllianceHostDashBoardFrame.CachedMember.id);
        CloseUI();
    }

    /// <summary>
    /// 任命为王
    /// </summary>
    private void TransferPosition()
    {
        // The chief transfer runs only after confirmation, and the frame closes only in that case.
        string confirmationDlgText = MultilanguageMgr.GetMutiText("text_1292");

        UICommon.ShowCommonDlg(confirmationDlgText, delegate(bool confirm) 
        {
            if (confirm)
            {
                HttpAllianceSender.SendPBAllianceChangeAllianceChiefMessage(AllianceHostDashBoardFrame.CachedMember.id);
                CloseUI();
            }
        });       
    }

    /// <summary>
    /// 踢出联盟
    /// </summary>
    private void KickPlayer()
    {
        // A chief target can never be kicked.
        if (AllianceHostDashBoardFrame.CachedMember.title == (int)AllianceChiefTitle.AllianceTitleChief)
        {            
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1265"));
            return;
        }

        // 判断双方职位
        if (currentTitle == (int)AllianceChiefTitle.AllianceTitleOfficer &&
            AllianceHostDashBoardFrame.CachedMember.title == (int)AllianceChiefTitle.AllianceTitleOfficer)
        {
            // 不允许
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_420"));
            return;
        }
        string confirmationDlgText = MultilanguageMgr.GetMutiText("text_1272");

        // The dismiss request and close happen only after the player confirms.
        UICommon.ShowCommonDlg(confirmationDlgText, delegate(bool confirm) 
        {
            if (confirm)
            {
                HttpAllianceSender.SendPBAllianceDismissMemberMessage(AllianceHostDashBoardFrame.CachedMember.id);
                CloseUI();
            }
        });
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    private void CloseUI()
    {
        // Every action closes this frame the same way.
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceHostDashBoardFrame, false);
    }

    void Awake()
    {
        // References come from a sibling XData component when present, as in the other wrappers.
        XDataAllianceHostDashBoardFrameWrapper xdata = GetComponent<XDataAllianceHostDashBoardFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            GoPanelHead = xdata.GoPanelHead;
            GoPanelButtons = xdata.GoPanelButtons;
            GoPanelDonate = xdata.GoPanelDonate;
            GoName = xdata.GoName;
            GoDonateAll = xdata.GoDonateAll;
            GoDonateLast = xdata.GoDonateLast;
            HeadIcon = xdata.HeadIcon;
            SpFrame = xdata.SpFrame;
            SpTexture = xdata.SpTexture;
            Name = xdata.Name;
            Level = xdata.Level;
            PromotionButton = xdata.PromotionButton;
            DemotionButton = xdata.DemotionButton;
            TransferButton = xdata.TransferButton;
            BtnFriend = xdata.BtnFriend;
            Slider = xdata.Slider;
            SpDonateAdd = xdata.SpDonateAdd;
            SpDobateDec = xdata.SpDobateDec;
            LabDonateValue = xdata.LabDonateValue;
            LabDonateTip = xdata.LabDonateTip;
            BtnDonate = xdata.BtnDonate;
            InputDonate = xdata.InputDonate;
            OnInputEffect = xdata.OnInputEffect;
        }
    }
}
