/*
 * Backs the player profile frame. Each frame it redraws level, experience and both regenerating
 * resources, with time to the next point and time to full. SetPlayerInfo fills the identity fields
 * and the signature. Edits to the signature are tracked so that ConfirmChangeSign only sends a
 * change request after a real edit. The two signature inputs are watched by handlers bound by
 * method name. A nested listener hides the change-signature object while the input has focus.
 * Helpers build query-string URLs for HTTP calls and for opening the customer service page.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class PlayerInfoFrameWrapper : MonoBehaviour
{
    //add ui--begin 
    public UILabel Lv;
    public UILabel Xp;   
    public UISprite HeadIcon;
    public UILabel NickName;
    public UILabel Vip;
    public UILabel Id;
    public GameObject QuitBtnObj;
    public GameObject FeedbackBtnObj;
    public GameObject ChargeBtn;
    public UILabel Power;
    public UILabel NextPLeftTime;
    public UILabel AllPLeftTime;
    public UILabel Stamina;
    public UILabel NextStLeftTime;
    public UILabel AllStLeftTime;
    public UIInput SignInput;
    public GameObject ChangeSignObj;
    public GameObject ChangeAccObj;
    /// <summary>
    /// Set by any signature edit and cleared when SetPlayerInfo loads the stored sign;
    /// ConfirmChangeSign sends only while it is true.
    /// </summary>
    private bool SignChanged = false;
    /// <summary>
    /// Marks that an earlier change already reached the 40-character limit. The warning dialog
    /// appears only on a later change while this is set.
    /// </summary>
    private bool signLenOutOfLimit = false;

    public GameObject GoogleAchievementBtn;
    //add ui--end

    void Awake()
    {
        XDataPlayerInfoFrameWrapper wrapper = GetComponent<XDataPlayerInfoFrameWrapper>();
        if (wrapper != null)
        {
            enabled = wrapper.enabled;
            Lv = wrapper.Lv;
            Xp = wrapper.Xp;
            HeadIcon = wrapper.HeadIcon;
            NickName = wrapper.NickName;
            Vip = wrapper.Vip;
            Id = wrapper.Id;
            QuitBtnObj = wrapper.QuitBtnObj;
            FeedbackBtnObj = wrapper.FeedbackBtnObj;
            ChargeBtn = wrapper.ChargeBtn;
            Power = wrapper.Power;
            NextPLeftTime = wrapper.NextPLeftTime;
            AllPLeftTime = wrapper.AllPLeftTime;
            Stamina = wrapper.Stamina;
            NextStLeftTime = wrapper.NextStLeftTime;
            AllStLeftTime = wrapper.AllStLeftTime;
            SignInput = wrapper.SignInput;
            ChangeSignObj = wrapper.ChangeSignObj;
            ChangeAccObj = wrapper.ChangeAccObj;
            GoogleAchievementBtn = wrapper.GoogleAchievementBtn;
            QuitBtnObj.SetActive(true);
        }
    }

    /// <summary>
    /// The achievement button ends up visible only when Google Plus is enabled and the user is
    /// logged in; in every other case it stays hidden.
    /// </summary>
    public void UpdateGoogleBtn()
    {
        GoogleAchievementBtn.SetActive(false);

        if (GooglePlatform.GooglePlusEnabled)
        {
            if (GooglePlatform.HasLogin)
            {
                GoogleAchievementBtn.SetActive(true);
            }
            else
            {
                GoogleAchievementBtn.SetActive(false);
            }
        }
    }

    public void OnGoogleAchievement()
    {
        if (GooglePlatform.GooglePlusEnabled)
        {
            GooglePlatform.ShowGoogleAchievement();
        }
    }

    void Start()
    {
        FeedbackBtnObj.SetActive(App.Game.ConfigureMgr.Cfg.globalConf.showFeedback);
        
        // OnSignInputChange is bound by name through EventDelegate, so renaming that method
        // silently breaks the hookup.
        EventDelegate ed = new EventDelegate();
        ed.target = this;
        ed.methodName = "OnSignInputChange";
        SignInput.onChange.Add(ed);

        InputSelectListener isl = SignInput.gameObject.AddComponent<InputSelectListener>();

        isl.HideObj = ChangeSignObj;
        UpdateGoogleBtn();
    }

    private void OnSignInputChange()
    {
        SignChanged = true;
        // The first change at 40 or more characters only sets the flag. A later one shows the
        // dialog, whose confirm reselects the input and clears the flag.
        if (SignInput.label.text.Length >= 40)
        {
            if (signLenOutOfLimit)
            {
                UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1910"), confirm =>
                {
                    SignInput.isSelected = true;
                    signLenOutOfLimit = false;
                });
            }
            signLenOutOfLimit = true;
        }
    }

    private void ConfirmChangeSign()
    {
        if (!SignChanged)
        {
            return;
        }
        HttpSocialSender.SendChangeSignRequset(SignInput.value);
    }

    private void OnModifySignBegin()
    {
        SignInput.isSelected = true;
    }

    /// <summary>
    /// Recomputes every frame from live user data.
    /// </summary>
    void Update()
    {
        var userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        float currXp;
        // Shows the experience needed within the current level: the cumulative threshold of this
        // level minus that of the previous one. For example, 300 - 120 = 180. Level 0 has no
        // previous level, so its threshold is used whole.
        if (userData.ViewUser.level == 0)
        {
            currXp = App.Game.ConfigureMgr.GetUserLevelConf(userData.ViewUser.level).xp;
        }
        else
        {
            currXp = App.Game.ConfigureMgr.GetUserLevelConf(userData.ViewUser.level).xp - App.Game.ConfigureMgr.GetUserLevelConf(userData.ViewUser.level - 1).xp;
        }
        float userXp = userData.ViewUser.xp;

        // Levels are stored zero-based and shown one higher.
        Lv.text = (userData.ViewUser.level + 1).ToString();
        Xp.text = userXp.ToString() + "/" + currXp.ToString();

        // The Power label shows ViewUser.stamina, with staminaRecoverTime as the per-point time.
        var nExtraPowerRecoverTime = App.Game.ConfigureMgr.Cfg.globalConf.staminaRecoverTime;
        var maxStaminaGetByLevel = App.Game.ConfigureMgr.GetUserLevelConf(userData.ViewUser.level).stamina;
        var userStamina = userData.ViewUser.stamina;
        Power.text = userStamina.ToString() + "/" +maxStaminaGetByLevel.ToString();
         // Negative remaining times are clamped to zero in the shared user data itself, not just
         // in the display.
         if(userData.ViewUser.leftStaminaRecoverTime <= 0)
         { 
            userData.ViewUser.leftStaminaRecoverTime = 0;    
         }
            NextPLeftTime.text = SysUtil.SecToStr(userData.ViewUser.leftStaminaRecoverTime);
    
         // Time to full is the time left for the next point plus one full interval per further
         // missing point. For example, with max 100, current 95, 120 s left and 360 s per point:
         // 120 + 4 * 360 = 1560 s.
         var pMissUnits = (maxStaminaGetByLevel - userStamina - 1);
         if(pMissUnits < 0)
              pMissUnits = 0;

         AllPLeftTime.text = SysUtil.SecToStr( userData.ViewUser.leftStaminaRecoverTime + pMissUnits * nExtraPowerRecoverTime);

         // At or above the cap, both timers are overridden with "0".
         if(userStamina >= maxStaminaGetByLevel)
         {
            NextPLeftTime.text = "0";
            AllPLeftTime.text = "0"; 
         }


         // The same calculation is reused for the Stamina label, which shows ViewUser.power
         // against the level's energy cap and uses powerRecoverTime.
         nExtraPowerRecoverTime = App.Game.ConfigureMgr.Cfg.globalConf.powerRecoverTime;
         maxStaminaGetByLevel = App.Game.ConfigureMgr.GetUserLevelConf(userData.ViewUser.level).energy;
         userStamina = userData.ViewUser.power;
         Stamina.text = userStamina.ToString() + "/" + maxStaminaGetByLevel.ToString();


         if (userData.ViewUser.leftPowerRecoverTime <= 0)
         {
             userData.ViewUser.leftPowerRecoverTime = 0;
         }
         NextStLeftTime.text = SysUtil.SecToStr(userData.ViewUser.leftPowerRecoverTime);
    
         pMissUnits = (maxStaminaGetByLevel - userStamina - 1);
         if(pMissUnits < 0)
              pMissUnits = 0;
         AllStLeftTime.text = SysUtil.SecToStr(userData.ViewUser.leftPowerRecoverTime + pMissUnits * nExtraPowerRecoverTime);

         if(userStamina >= maxStaminaGetByLevel)
         {
            NextStLeftTime.text = "0";
            AllStLeftTime.text = "0";
         }
    }

    private IEnumerator HttpRequestAddItem()
    {

        var userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        var netParams = new Dictionary<string, string>();
        netParams.Add("fm", "json");
        netParams.Add("uname", Uri.EscapeUriString(userData.ViewUser.userInfo.name));
        netParams.Add("gid", "50000018");
        netParams.Add("count", "1");
        var url = AddFormParams(LittleEmpire2.Base.Define.BaseDefine.HTTP_SERVER_URL + "api2/testAddItem", netParams);

         
        WWW www = new WWW(url);
        yield return www;
        
        yield return null;
    }

    /// <summary>
    /// Builds "url?k1=v1&amp;k2=v2". Spaces are stripped from the values, and the last character, a
    /// trailing '&amp;', is removed. With an empty dictionary the removed character is the '?', so
    /// the url comes back unchanged. Values are not escaped here.
    /// </summary>
    private string AddFormParams(string url, Dictionary<string, string> form)
    {
        
        var sb = new StringBuilder(url + "?");

        foreach (KeyValuePair<string, string> entry in form)
        {
            sb.Append(entry.Key);
            sb.Append("=");
            string value = entry.Value.Replace(" ", string.Empty);
            sb.Append(value);
            sb.Append("&");     
        }

        sb.Remove(sb.Length-1, 1);

        return sb.ToString();

    }

    /// <summary>
    /// Builds the customer service URL from user, device and language fields and opens it outside
    /// the app.
    /// </summary>
    private IEnumerator HttpRequestAdvise()
    {
        var userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        var netParams = new Dictionary<string, string>();
        netParams.Add("id", userData.ViewUser.userInfo.id.ToString());
        netParams.Add("v", "1.1.3");
        netParams.Add("na", Uri.EscapeUriString(userData.ViewUser.userInfo.name));
        netParams.Add("lan", MultilanguageMgr.CurrentLanguageIndex.ToString());
        netParams.Add("m", SystemInfo.deviceModel);
        netParams.Add("server", userData.ViewUser.userInfo.serverId);
        netParams.Add("r", SystemInfo.operatingSystem);
        var url = AddFormParams(App.Game.ConfigureMgr.Cfg.globalConf.customerServiceUrl, netParams);
        Application.OpenURL(url);
        yield return null;
    }

    private void HandleAdvise()
    {
        App.Game.GUIFrameMgr.Active(GUIFrameID.FeedbackFrame);
    }

    void SetPlayerInfo()
    {
        var userData = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser);
        HeadIcon.spriteName = UIUtils.GetUserIcon(userData.ViewUser.userInfo.icon);

        NickName.text = userData.ViewUser.userInfo.name;
        if (userData.ViewUser.userInfo.vip)
        {
            Vip.text = "Vip   " + (userData.ViewUser.userInfo.vipLevel + 1).ToString();
        }
        else
        {
            Vip.text = string.Empty;
        }
        // The sign is assigned first and SignChanged is reset afterwards, so any onChange raised
        // by that assignment does not count as a user edit.
        SignInput.value = userData.ViewUser.userInfo.sign;
        SignChanged = false;
        Id.text = userData.ViewUser.userInfo.id.ToString();

        // ChargeBtn is visible exactly when the user has an activation code.
        if (userData.hasActivationCode)
        {
            ChargeBtn.SetActive(true);
        }
        else
        {
            ChargeBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Hides HideObj while the input it sits on is selected and shows it again when the input loses
    /// focus.
    /// </summary>
    class InputSelectListener : MonoBehaviour
    {
        public GameObject HideObj;

        void OnSelect(bool isSelected)
        {
            HideObj.SetActive(!isSelected);
        }
    }
}
