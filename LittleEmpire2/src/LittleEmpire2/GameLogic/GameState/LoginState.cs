/*
 * Runs the login state. Enter spawns the launcher object unless the player has already been in
 * game. It then resets user, task, talk, guide, map and upgrade data, flags data systems for
 * rebuilding and reloads the local account record. On the first Enter it handles the server-list
 * response cached by channel login; on later Enters it queues InitiateLoginImp on a delayed event.
 * EnterBuildingState leaves for home or the first level and sets eState to eAlreadyInGame. The
 * static methods handle channel token login and logout and the wiping of local accounts.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using System;
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic.HttpMsgHandle;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2.GameLogic.GameState
{
    /// <summary>
    /// 用于处理在登录状态下的一些操作
    /// 登录状态下有两种操作:
    ///1. 帐号登录操作
    ///2. 进入游戏操作
    /// </summary>
    public class LoginState : GameState
    {
        /// <summary>
        /// Starts as eCheckAccount, the first enum value. Only EnterBuildingState changes it, and
        /// nothing here sets it back.
        /// </summary>
        ELoginState eState;
        DataSysLocalAccount Data;

        public LoginState(int id)
            : base(id)
        {
        }

        public enum ELoginState
        {
            eCheckAccount,
            eAlreadyInGame

        }


        #region 	public function

        /// <summary>
        /// Static, so it is shared by all LoginState instances. It is true only until the end of
        /// the first Enter.
        /// </summary>
        static bool firstEnter = true;
        public override void Enter(GameStateParam param)
        {
            if (eState != ELoginState.eAlreadyInGame)
            {
                // Loads the "GameStartLauncherGo" resource and places it at (0, -1000, 0). This is
                // skipped once the player has already been in game.
                UnityEngine.Object.Instantiate(Resources.Load("GameStartLauncherGo"), Vector3.up * -1000, Quaternion.identity);
            }
            Http_HeroManagemnet_Sender.IsSendingRecruitMessage = false;
            DataSysUser duser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            duser.ResetAllData();

            DataSysTaskList sysTaskList = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TASKLIST) as DataSysTaskList;
            sysTaskList.Clear();

            DataSysTalk sysTalk = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TALK) as DataSysTalk;
            sysTalk.TalkInfos.Clear();
            sysTalk.Reset();

            Guide.GuideManager.Instance().Reset();

            BigMapFrame.Instance.Reset();

            UI.PlayerUpgradeFrame.heroNewLv = 0;

            LittleEmpire2.GameLogic.DataSystem.DataSysFact.NeedReBuildDataSys = true;

            Data                 = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount);
            // The record path is set up before the record is loaded. The account data is also kept
            // in Data for CheckLoaclAccountAndAskServerList.
            Data.InitRecordPath();
            Data.LoadLocalRecordData();

            App.Game.LogicSceneMgr.OperationMgr = null;

            BattleMainFrame.ClearAllWarriorCachedData();

            if (firstEnter)
            {
                // The first entry reuses the response cached during channel login instead of
                // sending a new request.
                ParseCachedGetServerListData();
            }
            else
            {
                InitiateLogin();
            }

            firstEnter = false;
        }

        void ParseCachedGetServerListData()
        {
            // Cached credentials are copied into the local account data, and the controller's
            // copies are then blanked. This way each one is used only once.
            if (string.IsNullOrEmpty(ChannelLoginController.CachedNewUserPassword) == false)
            {
                DataSysLocalAccount localData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
                localData.AutoGenerateAccountNewPassword = ChannelLoginController.CachedNewUserPassword;
                ChannelLoginController.CachedNewUserPassword = string.Empty;
            }

            if (string.IsNullOrEmpty(ChannelLoginController.LoginCachedEmail) == false)
            {
                DataSysLocalAccount localData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
                localData.LoginCachedEmail = ChannelLoginController.LoginCachedEmail;
                localData.LoginCachedPassword = ChannelLoginController.LoginCachedPassword;

                ChannelLoginController.LoginCachedEmail = string.Empty;
                ChannelLoginController.LoginCachedPassword = string.Empty;
            }

            Http_Login_Handle.HandleGetServerListRequest_2(ChannelLoginController.CachedGetServerListMessageRespone);
        }

        void InitiateLoginImp()
        {
            // IsErrorBack forces a new account check even when the player has already been in
            // game. It is cleared afterwards, so one error causes only one recheck.
            if (IsErrorBack || eState == ELoginState.eCheckAccount)
            {
                CheckLoaclAccountAndAskServerList();
            }
            else if (eState == ELoginState.eAlreadyInGame)
            {
                QuickLoginFrame.Instance.OpenQuickLogin();
            }

            IsErrorBack = false;
        }

        void InitiateLogin()
        {
            // Queued through the event manager with a delay of 0.2, not called directly from
            // Enter.
            AutoRunEvent e = new AutoRunEvent(InitiateLoginImp);
            e.delay = 0.2f;

            App.Game.EventMgr.SendEvent(e);
        }

        /// <summary>
        /// Static, and set outside this class. InitiateLoginImp reads it and then resets it.
        /// </summary>
        public static bool IsErrorBack = false;

        public override void Update()
        {
        }

        public override void Exit()
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.QuickLoginFrame);

            App.SoundMgr.StopBkMusic();
            App.SoundMgr.ClearLoopsAndStoped();

        }

        /// <summary>
        /// 到建造界面
        /// </summary>
        public void EnterBuildingState()
        {
            // Without the CG, a level 0 user goes to the first level through
            // UserCreateFrameWrapper; everyone else goes home. eState is marked eAlreadyInGame in
            // both cases.
            if (App.Game.NeedCg == false && App.Game.DataSysMgr.DataSysUser.ViewUser.level == 0)
            {
                UserCreateFrameWrapper.GotoFirstLevel();
            }
            else       
            {
                App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, new HomeStateParam());
            }

            eState = ELoginState.eAlreadyInGame;
        }
        /// <summary>
        /// 清除本地帐号信息
        /// </summary>
        public static void RemoveAllLocalAccountInfo()
        {
            // Deletes the saved record and clears cached accounts, emails, passwords, and server
            // and account IDs, including the last-login IDs. It then closes the account login
            // frame and clears the quick login view.
            DataSysLocalAccount localData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
            localData.DeleteLocalRecordData();
            localData.localAcounts.Clear();
            localData.serverUserInfoLists.Clear();
            localData.LoginCachedEmail = string.Empty;
            localData.LoginCachedPassword = string.Empty;
            localData.LoginCachedUserName = string.Empty;

            localData.LoginCachedServerId = 0;
            localData.CurrentSelectServerID = 0;
            localData.CurrentAccountID = 0;
            localData.AutoGenerateAccountNewPassword = string.Empty;

            localData.SuggestServerId = 0;
            localData.SetLastLoginedAccountID(0);
            localData.SetLastLoginServerID(0);

            App.Game.GUIFrameMgr.DeActive(GUIFrameID.AccountLoginFrame);

            //清理界面
            QuickLoginFrame.Instance.CallWapperFunction("ClearAllInfo", null);
        }

        public void CheckLoaclAccountAndAskServerList()
        {
            // If a record exists but has no last-login account, a new-user request is sent, the
            // same as for a new device. CheckAccountServerInfo is set to false on each path before
            // sending.
            if (Data.HaveAccountInfoOnThisDevice())//if the device is not new but not login
            {
                view.PBViewUserAccount lastLoginAccount = Data.GetLastLoginUserAccount();
                if (lastLoginAccount == null)
                {
                    Http_Login_Handle.CheckAccountServerInfo = false;
                    Http_Login_Sender.SendNewUserGetServerListRequest();
                }
                else
                {
                    Http_Login_Handle.CheckAccountServerInfo = false;
                    Http_Login_Sender.SendGetSevrerListRequestEx(lastLoginAccount.email, lastLoginAccount.password);
                }
            }
            else //if the device is totally new
            {
                Http_Login_Handle.CheckAccountServerInfo = false;
                Http_Login_Sender.SendNewUserGetServerListRequest();
            }
        }

        #endregion

        #region private function

        void OpenAccountLogin()
        {
            // Forwards to ShowAccountLoginView.
            ShowAccountLoginView();
        }

        #endregion

        #region static method

        /// <summary>
        /// 打开帐号界面
        /// </summary>
        public static void ShowAccountLoginView()
        {
            App.Game.GUIFrameMgr.Active(GUIFrameID.AccountLoginFrame);
        }

        public static void Channel_LoginIn(string token)
        {
            // The token is stored before the request, which is sent with an empty email and
            // password.
            ChannelTokenHelper.token = token;
            Http_Login_Sender.SendGetServerListRequest(string.Empty, string.Empty);
        }

        public static void Channel_LoginOut()
        {
            ChannelTokenHelper.Clear();

            // Outside login, this switches to login and resets the player's state and newbie guide.
            // Inside login, it opens quick login in logout mode, or clears its info if it is already open.
            if (!(App.Game.GameStateMgr.ActiveState is LoginState))
            {
                App.Game.GameStateMgr.SwitchTo(GameStateID.ST_LOGIN, new LoginStateParam());
                App.Game.OnBackToLogin();
            }
            else
            {
                if (!App.Game.GUIFrameMgr.IsActive(GUIFrameID.QuickLoginFrame))
                {
                    QuickLoginFrame.LoginOutShow = true;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.QuickLoginFrame);
                }
                else
                {
                    QuickLoginFrame.Instance.CallWapperFunction("ClearAllInfo", null);
                }
            }
        }

        public static void Channel_ShowChannelCenterView()
        {
            ChannelDockingManager.Instance.ShowChannelCenterView();
        }

        public static void Channel_LeavePlatform()
        {
            // Outside the login state this does nothing.
            if (App.Game.GameStateMgr.ActiveState is LoginState)
            {
                App.Game.GUIFrameMgr.Active(GUIFrameID.QuickLoginFrame);
            }
        }

        public static string GetCurrentChannel()
        {
            return ChannelDockingManager.Instance.GetCurrentChannel();
        }
        #endregion
    }
}
