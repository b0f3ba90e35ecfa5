/*
 * Checks a registration form and, if every check passes, sends an AccountLoginMsg named
 * "RegisterAccount" through GUIMsgMgr. The active state of the Agree object acts as the agreement
 * checkbox, and OnAgreeMsg flips it. The checks run in order: all fields filled, agreement given,
 * account format valid, password at least six characters, and repeat matching. The first failed
 * check shows a toast and stops.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;

   

    public class RegisterAccountFrameWapper : MonoBehaviour
    {
        public GameObject Account;
        public GameObject Password;
        public GameObject PasswordRepeat;
        public GameObject Agree;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        private void OnAgreeMsg()
        {
            Agree.SetActive(!Agree.activeSelf);
        }

        void RegisterAccount()
        {
            // The account text is read from a UILabel, while both passwords come from the value of
            // a UIInput.
            var account = Account.GetComponent<UILabel>();

            var pswdInput = Password.GetComponent<UIInput>();

            var pswdRepeatInput = PasswordRepeat.GetComponent<UIInput>();

            if (string.IsNullOrEmpty(account.text) || string.IsNullOrEmpty(pswdInput.value) || string.IsNullOrEmpty(pswdRepeatInput.value))
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_302"));
                return;
            }

            if (!Agree.activeSelf)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1010"));
                return;
            }

            if (!SysUtil.isValidAccount(account.text))
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_167"));
                return;
            }

            // Rejects passwords shorter than six characters. For example, "abc12" has five
            // characters and fails.
            if (string.IsNullOrEmpty(pswdInput.value) || pswdInput.value.Length < 6)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_168"));
                return;
            }

            // string.Equals compares ordinally, so the repeat must match exactly, including letter
            // case.
            if (!pswdInput.value.Equals(pswdRepeatInput.value))
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_303"));
                return;
            }

            var msg = new LittleEmpire2.GameLogic.UI.AccountLoginMsg("RegisterAccount");
            msg.account = account.text;
            msg.password = pswdInput.value;
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
        }

        void Awake()
        {
			var dataScript = this.GetComponent<XDataRegisterAccountFrameWapper>();
            if (dataScript != null)
			{
				this.enabled = dataScript.enabled;
				Account = dataScript.Account;
				Password = dataScript.Password;
				PasswordRepeat = dataScript.PasswordRepeat;
				Agree = dataScript.Agree;
			}
        }
    }
