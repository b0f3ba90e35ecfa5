/*
 * Validates a password-change form and, when every check passes, sends a "ChangePassword" message
 * with the account's email, old password, new password and id. Awake replaces the UI references
 * with those on an XDataChangePasswordFrameWapper component on the same object, if there is one.
 * Start loads the last logged-in account and shows its email only when its registration is
 * finished. ChangePassword reads the account that Start cached, so it relies on Start having run
 * first.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using view;

public class ChangePasswordFrameWapper : MonoBehaviour
{

    public UILabel Account;

    public UIInput OldPassword;

    public UIInput Password;

    public UIInput PasswordRepeat;

    /// <summary>
    /// Set by Start; stays null when there is no last-login account, and ChangePassword then fails
    /// at the old-password check.
    /// </summary>
    private PBViewUserAccount currentAccount;

    // Use this for initialization
    void Start()
    {
        DataSysLocalAccount sysLocalAccount = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
        currentAccount = sysLocalAccount.GetLastLoginUserAccount();

        if (currentAccount != null)
        {
            if (currentAccount.reg_finished == true)
            {
                this.Account.text = currentAccount.email;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ChangePassword()
    {
        // Checks run in a fixed order: old password format, new password pair format, local
        // old-password match, new equals repeat, new differs from old. The first check that fails
        // shows a toast and stops.
        if (!SysUtil.isValidPassword(OldPassword.value))
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_168"), 0f);
            return;
        }

        if (!SysUtil.isValidPassword(Password.value) || !SysUtil.isValidPassword(PasswordRepeat.value))
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_168"), 0f);
            return;
        }


        // The old password is compared locally against the stored copy before any request goes
        // out; a currentAccount that Start left null is rejected the same way.
        if (currentAccount == null || !OldPassword.value.Equals(currentAccount.password))
        {
            //旧密码验证
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_109"), 0f);
            return;
        }

        if (!Password.value.Equals(PasswordRepeat.value))
        {
            //重复密码验证
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_303"), 0f);
            return;
        }

        //不修改密码
        if (OldPassword.value.Equals(Password.value))
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1466"), 0f);
            return;
        }

        // The generic message carries string1 = email, string2 = old password, string3 = new
        // password and long1 = account id.
        IntStringParamsMsg msg = new IntStringParamsMsg("ChangePassword");
        msg.string1 = currentAccount.email;
        msg.string2 = OldPassword.value;
        msg.string3 = Password.value;
        msg.long1 = currentAccount.id;

        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
    }

    /// <summary>
    /// Awake runs before Start, so the XData references are in place before the account email is
    /// written. Without that component, the values set in the inspector stay.
    /// </summary>
    private void Awake()
    {
        XDataChangePasswordFrameWapper prefabAccessPoints = GetComponent<XDataChangePasswordFrameWapper>();
        if (prefabAccessPoints != null)
        {
            this.enabled = prefabAccessPoints.enabled;
            this.Account = prefabAccessPoints.Account;
            this.OldPassword = prefabAccessPoints.OldPassword;
            this.Password = prefabAccessPoints.Password;
            this.PasswordRepeat = prefabAccessPoints.PasswordRepeat;
        }
    }
}
