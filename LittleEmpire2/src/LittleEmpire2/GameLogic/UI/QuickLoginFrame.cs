/*
 * Drives the quick-login screen, frame 0x13a. On activation, or when reopened through
 * OpenQuickLogin, RefreshQuickLoginUI reads the static login state of the local-account data
 * system (id 13). It fills in the account, user name and server name, and for two of the states it
 * moves the state on. HandleQuickLogin later picks which login request to send from that same
 * state, so a refresh has to happen before the login button for those state changes to matter.
 * Other buttons open the account-login view or the server list, or ask for a new-user server list,
 * and each of these closes this frame.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.GameLogic.GameState;
    using UnityEngine;
    using view;

    internal class QuickLoginFrame : GUIFrame
    {
        public static string CopyrightNotice = string.Empty;
        public static string EditionOfficeNotice = string.Empty;
        public static QuickLoginFrame Instance;
        /// <summary>
        /// When true, the next RefreshQuickLoginUI skips filling in the UI and sets it back to
        /// false, so it suppresses exactly one refresh.
        /// </summary>
        public static bool LoginOutShow = false;
        public int SelectServerID;

        public QuickLoginFrame(int id) : base(id)
        {
            Instance = this;
            this.haveShowAnimation = false;
            this.isModal = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            // Handlers are keyed by the hash of the message name. UnRegisterHandlers must hash the
            // same strings to remove them.
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("QuickLogin"), new GUIMsgMgr.GUIMsgHandler(this.HandleQuickLogin));
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("OpenAccountLogin"), new GUIMsgMgr.GUIMsgHandler(this.HandleOpenAccountLogin));
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("OpenServerList"), new GUIMsgMgr.GUIMsgHandler(this.HandleOpenServerList));
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("DeleteLocalAccount"), new GUIMsgMgr.GUIMsgHandler(this.HandleDeleteLocalAccount));
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("GoToForum"), new GUIMsgMgr.GUIMsgHandler(this.HandleGoToForum));
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("PlayMovie"), new GUIMsgMgr.GUIMsgHandler(this.HandlePlayMovie));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("QuickLogin"), new GUIMsgMgr.GUIMsgHandler(this.HandleQuickLogin));
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("OpenAccountLogin"), new GUIMsgMgr.GUIMsgHandler(this.HandleOpenAccountLogin));
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("OpenServerList"), new GUIMsgMgr.GUIMsgHandler(this.HandleOpenServerList));
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("DeleteLocalAccount"), new GUIMsgMgr.GUIMsgHandler(this.HandleDeleteLocalAccount));
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("GoToForum"), new GUIMsgMgr.GUIMsgHandler(this.HandleGoToForum));
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("PlayMovie"), new GUIMsgMgr.GUIMsgHandler(this.HandlePlayMovie));
        }

        private void HandlePlayMovie(GUIMsg msg)
        {
            // Opens frame 0x12f without closing this frame.
            App.Game.GUIFrameMgr.Active(0x12f);
        }

        private void HandleQuickLogin(GUIMsg msg)
        {
            DataSysLocalAccount dataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            // The three branches follow the state left by RefreshQuickLoginUI.
            // eLoginWithCatchedData sends the cached email and password with the selected server.
            // eLoginOldAccountWithSwitchedServer logs in from local data on the switched server.
            // Any other state logs in from local data as stored.
            if (DataSysLocalAccount.eLoginState == UserLoginState.eLoginWithCatchedData)
            {
                HttpMsgSender.Http_Login_Sender.SendLoginRequest(dataSys.LoginCachedEmail, dataSys.LoginCachedPassword, dataSys.CurrentSelectServerID);
            }
            else if (DataSysLocalAccount.eLoginState == UserLoginState.eLoginOldAccountWithSwitchedServer)
            {
                HttpMsgSender.Http_Login_Sender.SendLoginRequestByLocalData_ServerIDSwitched(dataSys.CurrentSelectServerID);
            }
            else
            {
                HttpMsgSender.Http_Login_Sender.SendLoginRequestByLocalData();
            }
        }

        private void HandleOpenAccountLogin(GUIMsg msg)
        {
            // The account-login view is shown first, then the quick-login frame 0x13a is closed.
            LoginState.ShowAccountLoginView();
            App.Game.GUIFrameMgr.DeActive(0x13a, false);
        }

        private void HandleOpenServerList(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.Active(0x14d);
            App.Game.GUIFrameMgr.DeActive(0x13a, false);
        }

        private void HandleDeleteLocalAccount(GUIMsg msg)
        {
            // Changes no local data. It only requests the new-user server list and closes frame
            // 0x13a.
            HttpMsgSender.Http_Login_Sender.SendNewUserGetServerListRequest();
            App.Game.GUIFrameMgr.DeActive(0x13a, false);
        }

        private void HandleGoToForum(GUIMsg msg)
        {
        }

        /// <summary>
        /// If the frame is already open, activating it again would not refill it, so it is
        /// refreshed directly. Otherwise activation reaches Active, which refreshes.
        /// </summary>
        public void OpenQuickLogin()
        {
            if (App.Game.GUIFrameMgr.IsActive(0x13a))
            {
                this.RefreshQuickLoginUI();
            }
            else
            {
                App.Game.GUIFrameMgr.Active(0x13a);
            }
        }

        public override void Active()
        {
            base.Active();
            // Uses Unity's SendMessage, which calls a method named HideConnectingLabel on the
            // components of the main GameObject.
            App.MainGo.SendMessage("HideConnectingLabel");
            this.RefreshQuickLoginUI();
        }

        public void UpdateGoogleUI()
        {
            this.CallWapperFunction("UpdateGoogleUI", null);
        }

        public void RefreshQuickLoginUI()
        {
            // Returning from a logout sets LoginOutShow, and this skips the fill-in once. The flag
            // is cleared below on both paths.
            if (!LoginOutShow)
            {
                DataSysLocalAccount dataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
                // A found local account fills the UI from it and switches the state to
                // eLoginWithCatchedData. Its email and last server are stored so HandleQuickLogin
                // sends the cached login. With no found account, the state and UI are left
                // unchanged.
                if (DataSysLocalAccount.eLoginState == UserLoginState.eHaveToSetNewAccountServerList)
                {
                    if (dataSys.FoundLocalAccount != null)
                    {
                        this.InitUIWithCatchedAccountData();
                        DataSysLocalAccount.eLoginState = UserLoginState.eLoginWithCatchedData;
                        dataSys.LoginCachedEmail = dataSys.FoundLocalAccount.email;
                        dataSys.CurrentSelectServerID = (int)dataSys.FoundLocalAccount.lastServerId;
                    }
                }
                else if (DataSysLocalAccount.eLoginState == UserLoginState.eLocalAccountSwitchServer)
                {
                    // Shows the newly selected server and advances the state, so the next quick
                    // login uses the switched-server request.
                    this.InitUIWithNewServerID();
                    DataSysLocalAccount.eLoginState = UserLoginState.eLoginOldAccountWithSwitchedServer;
                }
                else
                {
                    // Any other state only displays the stored record and leaves the state as it
                    // is.
                    this.InitUIWithLocalRecordData();
                }
            }
            LoginOutShow = false;
        }

        public void InitUIforNewUser()
        {
        }

        /// <summary>
        /// The account field is blank in both branches. The user name comes from the per-server
        /// info when there is one, otherwise it is blank. The server name always follows
        /// CurrentSelectServerID.
        /// </summary>
        private void InitUIWithNewServerID()
        {
            DataSysLocalAccount dataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            PBViewUserServerInfo serverUserInfoByServerID = dataSys.GetServerUserInfoByServerID(dataSys.CurrentSelectServerID);
            if (serverUserInfoByServerID != null)
            {
                this.CallWapperFunction("SetUserAccount", string.Empty);
                this.CallWapperFunction("SetUserName", serverUserInfoByServerID.userName);
                this.CallWapperFunction("SetServerName", this.GetServerNameByID(dataSys.CurrentSelectServerID));
            }
            else
            {
                this.CallWapperFunction("SetUserAccount", string.Empty);
                this.CallWapperFunction("SetUserName", string.Empty);
                this.CallWapperFunction("SetServerName", this.GetServerNameByID(dataSys.CurrentSelectServerID));
            }
        }

        /// <summary>
        /// Fills the UI only when a last-login account exists; otherwise nothing is set. The email
        /// is shown only once registration is finished. The user name prefers the per-server entry
        /// and falls back to the account's lastUserName.
        /// </summary>
        private void InitUIWithLocalRecordData()
        {
            DataSysLocalAccount dataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            PBViewUserAccount lastLoginUserAccount = dataSys.GetLastLoginUserAccount();
            PBViewUserServerInfo serverUserInfoByServerID = dataSys.GetServerUserInfoByServerID(dataSys.CurrentSelectServerID);
            if (lastLoginUserAccount != null)
            {
                if (lastLoginUserAccount.reg_finished)
                {
                    this.CallWapperFunction("SetUserAccount", lastLoginUserAccount.email);
                }
                else
                {
                    this.CallWapperFunction("SetUserAccount", string.Empty);
                }
                if (serverUserInfoByServerID == null)
                {
                    this.CallWapperFunction("SetUserName", lastLoginUserAccount.lastUserName);
                }
                else
                {
                    this.CallWapperFunction("SetUserName", serverUserInfoByServerID.userName);
                }
                this.CallWapperFunction("SetServerName", this.GetServerNameByID(dataSys.CurrentSelectServerID));
            }
        }

        /// <summary>
        /// Reads the name back from the wrapper component on Root, and returns an empty string
        /// while Root is null.
        /// </summary>
        public string GetLoginedUserName()
        {
            if (null != Root)
            {
                return Root.GetComponent<QuickLoginFrameWapper>().GetUserName();
            }
            return string.Empty;
        }

        /// <summary>
        /// Requires FoundLocalAccount to be non-null. The only caller checks this first. The server
        /// name and the per-server user lookup both use the account's lastServerId.
        /// </summary>
        private void InitUIWithCatchedAccountData()
        {
            DataSysLocalAccount dataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            this.CallWapperFunction("SetUserAccount", dataSys.FoundLocalAccount.email);
            this.CallWapperFunction("SetServerName", this.GetServerNameByID((int)dataSys.FoundLocalAccount.lastServerId));
            PBViewUserServerInfo serverUserInfoByServerID = dataSys.GetServerUserInfoByServerID((int)dataSys.FoundLocalAccount.lastServerId);
            if (serverUserInfoByServerID != null)
            {
                this.CallWapperFunction("SetUserName", serverUserInfoByServerID.userName);
            }
            else
            {
                this.CallWapperFunction("SetUserName", dataSys.FoundLocalAccount.lastUserName);
            }
        }

        private string GetServerNameByID(int id)
        {
            DataSysLocalAccount dataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            return dataSys.GetServerNameByID(id);
        }

        /// <summary>
        /// If another frame is the topmost modal, returns false and does nothing. Otherwise it
        /// quits the game and returns true.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            GUIFrame topMostModelFrame = App.Game.GUIFrameMgr.GetTopMostModelFrame();
            if ((topMostModelFrame != null) && (topMostModelFrame.ID != base.ID))
            {
                return false;
            }
            App.Game.QuitGame();
            return true;
        }
    }
}
