using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// The account login window's behaviour, bound by XDataAccountLoginFrameWapper: its login button
/// hands the typed account and password to AccountLoginFrame.
/// </summary>
public class AccountLoginFrameWapper : MonoBehaviour
{
    public UIInput Account;
    public UIInput input;

    void Awake()
    {
        var dataScript = this.GetComponent<XDataAccountLoginFrameWapper>();
        if (dataScript != null)
        {
            this.enabled = dataScript.enabled;
            Account = dataScript.Account;
            input = dataScript.input;
        }
    }

    /// <summary>
    /// The screen does not call the server itself; the request goes out as a GUI message.
    /// </summary>
    void AccountLogin()
    {
        var msg = new AccountLoginMsg("AccountLogin");
        msg.account = Account.value;
        msg.password = input.value;
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
    }
}
