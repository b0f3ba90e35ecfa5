/*
 * Static handlers for account and login replies: login, registration completion, server list,
 * password change, naming, hero choice, account recovery, version check and push-note
 * registration. Most of them read their sub-message from rpc.PBBaseMessage, run
 * CommonResponseHandle.Handle on success and show an error code otherwise. They share state
 * through the static fields here and through the local-account data system. RegEmail and RegPass
 * are read when registration completes, and needResetAccountPasswordForRegister and
 * CheckAccountServerInfo steer the next server-list reply. The cached email, password and user
 * name in the data system are written back to the account record once the server confirms. The
 * server-list reply chooses the current account and server and then opens QuickLoginFrame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.Base.ResMgr;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    class Http_Login_Handle
    {
        #region public
        #region public var
        /// <summary>
        /// Copied into the last-logged-in account record and the login cache when registration
        /// succeeds; nothing in this class resets them afterwards.
        /// </summary>
        public static string RegEmail = string.Empty;
        public static string RegPass = string.Empty;
        #endregion

        #region public func
        /// <summary>
        /// When true, HandleGetServerListRequest checks whether the account already has a user on
        /// the chosen server. Both server-list handlers set it back to true, so setting it to false
        /// affects only the next reply.
        /// </summary>
        public static bool CheckAccountServerInfo = true;
        #endregion

        public Http_Login_Handle()
        {
        }

        /// <summary>
        /// On success, installs the string and game configs first, then initialises the newbie
        /// guide, applies the common response and stores the session token. It then updates the
        /// local account record, mail ids, storage path, analytics, channel, chat and name pools,
        /// and finally moves to the next game state. On failure it shows the error code and changes
        /// nothing.
        /// </summary>
        public static void HandleLoginResponse(rpc.PBBaseMessage msg)
        {
            DataSysLocalAccount localAccountSystem = App.Game.DataSysMgr.GetDataSys((ushort)DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
            rpc.PBLoginMessage loginMsg = msg.login;
            if (loginMsg.commonResponse.success)
            {
                //save string and version 2014-8-4
                DataSysLocalAccount tempDataSysLocalData = (DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys(13);
                config.PBConf stringPbConf = null;
                // When the reply carries extra strings, they are deserialized, saved with their
                // version and applied to the multilanguage texts. Otherwise the locally stored
                // string config is tried.
                if (loginMsg.commonResponse.stringExtraConf != null)
                {
                    byte[] stringConfBuff = loginMsg.commonResponse.stringExtraConf;
                    using (MemoryStream ms = new MemoryStream(stringConfBuff))
                    {
                        stringPbConf =
                            CommonResponseHandle.configSerializer.Deserialize(ms, null, typeof(config.PBConf)) as config.PBConf;
                        tempDataSysLocalData.SetVersionAndSaveStringExtraConfig(stringPbConf);
                        MultilanguageMgr.PerformStringUpdateFromConfig(stringPbConf.strExtraConf);
                    }
                }
                else
                {
                    tempDataSysLocalData.TryInitLocalStringConfig();
                }

                // A config blob replaces ConfigureMgr with a new instance built from it and saves
                // its version and contents to disk. Without a blob, the existing ConfigureMgr is
                // kept.
                byte[] confBuff = loginMsg.commonResponse.conf;
                if (confBuff != null)
                {
                    byte[] buf = confBuff;
                    MemoryStream mS = new MemoryStream(buf);
                    config.PBConf confPb =
                        CommonResponseHandle.configSerializer.Deserialize(mS, null, typeof(config.PBConf)) as config.PBConf;
                    App.Game.ConfigureMgr = new ConfigureMgr();
                    App.Game.ConfigureMgr.InitGameConfig(confPb);
                    DataSysLocalAccount localData = App.Game.DataSysMgr.GetDataSys((ushort)DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
                    localData.SetConfVersionID(confPb.version);
                    localData.SaveConfigureToDisk(confPb);
                }
                // Runs after any new config is installed and before the common response is
                // applied.
                App.Game.NewbieGuideMgr.Init();
                CommonResponseHandle.Handle(loginMsg.commonResponse);
                // Used below only to send the player's level to analytics.
                view.PBViewUser viewUser = loginMsg.commonResponse.city;
                DataSysUser.Token = loginMsg.response.token;

                // Stores the user name shown in QuickLoginFrame against the last server id, then
                // writes the local records to storage.
                localAccountSystem.RefreshCurrentAccountLastLoginedInfo(localAccountSystem.GetLastLoginServerID(),
                    QuickLoginFrame.Instance.GetLoginedUserName());
                localAccountSystem.SaveLocalRecordData();
                CommonResponseHandle.TryParseMailIDs(loginMsg.commonResponse);
                StorageConfig.Instance.CreateCurrentUserPathIfNone();
                string serverId = localAccountSystem.GetLastLoginServerID().ToString();
                DataAnalyzeSender.OnLogin(
                    localAccountSystem.GetLastLoginedAccountID().ToString(),
                    serverId,
                    (int)viewUser.level
                    );
                ChannelDockingManager.Instance.NotifyServerId(serverId);
                ChatManager.Instance.OnGameLogin();
                // Each name pool is replaced only when the reply lists names, so an empty list
                // keeps the previous pool.
                if (loginMsg.response.name.Count > 0)
                {
                    App.Game.NameMgr.NameMale.Clear();
                    App.Game.NameMgr.NameMale.AddRange(loginMsg.response.name);
                }
                if (loginMsg.response.femaleName.Count > 0)
                {
                    App.Game.NameMgr.NameFemale.Clear();
                    App.Game.NameMgr.NameFemale.AddRange(loginMsg.response.femaleName);
                }
                // From the login state, enters the building state directly; from any other state,
                // switches to the home state.
                if (App.Game.GameStateMgr.ActiveState is LoginState)
                {
                    LoginState ls = (LoginState)App.Game.GameStateMgr.ActiveState;
                    ls.EnterBuildingState();
                    
                }
                else
                {
                    App.Game.GameStateMgr.SwitchTo((ushort)GameStateID.ST_HOME, new HomeStateParam());
                }

                // Unlike the pools above, RandomNames is appended to and never cleared here, so
                // repeated logins add more entries.
                if (loginMsg.response.name.Count > 0)
                {
                    CreateNameFrame.Instance.RandomNames.AddRange(loginMsg.response.name);
                }
            }
            else
            {
                UICommon.ShowNetErrorCode(loginMsg.commonResponse);
            }
        }


        /// <summary>
        /// On success, marks the last-logged-in account as registered and gives it RegEmail and
        /// RegPass. The same pair goes into the login cache, so the quick-login frame that opens
        /// next uses it.
        /// </summary>
        public static void HandleCompleteRegisterResponse(rpc.PBBaseMessage msg)
        {
            DataSysLocalAccount localAccountSystem = App.Game.DataSysMgr.GetDataSys((ushort)DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
            rpc.PBRegisterMessage registerMsg = msg.register;
            if (registerMsg.commonResponse.success)
            {
                CommonResponseHandle.Handle(registerMsg.commonResponse);
                view.PBViewUserAccount localAccount = localAccountSystem.GetLastLoginUserAccount();
                localAccount.reg_finished = true;
                localAccount.email = RegEmail;
                localAccount.password = RegPass;
                localAccountSystem.RefreshEmailAfterRegFinished(RegEmail, RegPass);
                localAccountSystem.LoginCachedEmail = RegEmail;
                localAccountSystem.LoginCachedPassword = RegPass;
                
                // Closes the register frame and its modal layer before quick login is reopened.
                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AccountRegisterFrame, false);
                App.Game.GUIFrameMgr.DeActive((int)FRAME_DEPTH_TYPE.REGISTER_MODAL, false);
                QuickLoginFrame.Instance.OpenQuickLogin();

            }
            else
            {
                UICommon.ShowNetErrorCode(registerMsg.commonResponse);
            }
        }

        /// <summary>
        /// When set, the next successful reply to HandleGetServerListRequest copies
        /// LoginCachedPassword into AutoGenerateAccountNewPassword and clears this flag;
        /// HandleGetServerListRequest_2 ignores it.
        /// </summary>
        public static bool needResetAccountPasswordForRegister = false;
        /// <summary>
        /// Succeeds only when commonResponse.success is set and the reply has an account. It then
        /// loads servers and time zones, chooses the current server, saves the account locally and
        /// routes to quick login. At the end it clears AutoGenerateAccountNewPassword and sets
        /// CheckAccountServerInfo to true again, so both values hold for one reply only.
        /// </summary>
        public static void HandleGetServerListRequest(rpc.PBBaseMessage msg)
        {
            rpc.PBGetServerListMessage response = msg.getServerList;
            if (response.commonResponse.success &&
                response.response.account != null)
            {
                // The catch logs the stack trace and rethrows, so an exception here stops the
                // handler before any account state is changed.
                try
                {
                    if (response.response.ppacNoticeSpecified)
                    {
                        QuickLoginFrame.EditionOfficeNotice = response.response.ppacNotice;
                    }
                    if (response.response.copyrightNoticeSpecified)
                    {
                        QuickLoginFrame.CopyrightNotice = response.response.copyrightNotice;
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(e.StackTrace);
                    throw;
                }

                CommonResponseHandle.Handle(response.commonResponse);
                DataSysLocalAccount localAccountSys = (DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys(13);
                localAccountSys.InitServerList(response.response.servers);
                localAccountSys.InitTimeZoneList(response.response.timezones);
                localAccountSys.SuggestServerId = response.response.suggestServerIdInt;
                localAccountSys.CurrentAccountID = response.response.account.id;
                if (needResetAccountPasswordForRegister)
                {
                    localAccountSys.AutoGenerateAccountNewPassword = localAccountSys.LoginCachedPassword;
                    needResetAccountPasswordForRegister = false;
                }
                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AccountRegisterFrame, false);
                App.Game.GUIFrameMgr.DeActive((int)FRAME_DEPTH_TYPE.REGISTER_MODAL, false);
                // Uses the account's last server when the reply specifies one, and the suggested
                // server otherwise. For example, with lastServerIdSpecified false and
                // suggestServerIdInt 5, the value becomes 5, so the initial -1 never survives.
                int lastLoginedServerId = -1;
                if (response.response.account.lastServerIdSpecified)
                {
                    lastLoginedServerId = response.response.account.lastServerId;
                }
                else
                {
                    lastLoginedServerId = response.response.suggestServerIdInt;
                }
                localAccountSys.lastLoginedServers.Clear();
                localAccountSys.lastLoginedServers.AddRange(response.response.lastServerIds);
                // An account with no user on any server is reported to analytics as a
                // registration.
                if (response.response.userServers.Count == 0)
                {
                    DataAnalyzeSender.OnRegister(string.Empty + localAccountSys.CurrentAccountID, response.commonResponse.server);
                }
                // Finds the user on the chosen server. When one exists, its user name and the
                // matching server's name are written into the reply's account object, which
                // AddOrRefreshLocalAccount stores below.
                int index = response.response.userServers.FindIndex(
                    delegate(view.PBViewUserServerInfo serverInfo)
                    {
                        return serverInfo.serverIdInt == lastLoginedServerId;
                    }
                    );
                //Save last user name and last server name
                if (index != -1)
                {
                    response.response.account.lastUserName = response.response.userServers[index].userName;
                    int serverIndex = response.response.servers.FindIndex(
                        delegate(view.PBViewServer server)
                        {
                            return server.serverId == response.response.userServers[index].serverIdInt;
                        }
                        );
                    if (serverIndex != -1)
                    {
                        response.response.account.lastServerName = response.response.servers[serverIndex].name;
                    }
                }


                localAccountSys.CurrentSelectServerID = lastLoginedServerId;
                localAccountSys.SetLastLoginServerID(lastLoginedServerId);
                localAccountSys.SetLastLoginedAccountID(response.response.account.id);

                if (!string.IsNullOrEmpty(localAccountSys.AutoGenerateAccountNewPassword))
                {
                    localAccountSys.AddOrRefreshLocalAccount(response.response.account,
                        localAccountSys.AutoGenerateAccountNewPassword);
                    localAccountSys.ChangeAccountLastLoginServerId(response.response.account.id, lastLoginedServerId);
                    localAccountSys.UpdataLocalAccountsByUserServerList(response.response.userServers,
                        response.response.account, localAccountSys.LoginCachedEmail,
                        localAccountSys.AutoGenerateAccountNewPassword);
                }
                else
                {
                    if (localAccountSys.GetLocalAccountByID(response.response.account.id) == null)
                    {
                        localAccountSys.AddOrRefreshLocalAccount(response.response.account, localAccountSys.LoginCachedPassword);
                    }
                    localAccountSys.ChangeAccountLastLoginServerId(response.response.account.id, lastLoginedServerId);
                    localAccountSys.UpdataLocalAccountsByUserServerList(response.response.userServers,
                        response.response.account, localAccountSys.LoginCachedEmail,
                        localAccountSys.LoginCachedPassword);
                }

                if (CheckAccountServerInfo)
                {
                    // Every branch opens QuickLoginFrame. Only a user on the chosen server also
                    // sets FoundLocalAccount and eLoginState.
                    if (response.response.userServers.Count == 0)
                    {
                        QuickLoginFrame.Instance.OpenQuickLogin();
                    }
                    else//user&server exist on server side, login
                    {
                        foreach (view.PBViewUserServerInfo server in response.response.userServers)
                        {
                            if (server.serverIdInt == lastLoginedServerId)
                            {
                                //do not need to receive setservicelist msg anymore, just login
                                localAccountSys.FoundLocalAccount = localAccountSys.GetLocalAccountByID(response.response.account.id);
                                DataSysLocalAccount.eLoginState = UserLoginState.eHaveToSetNewAccountServerList;
                                QuickLoginFrame.Instance.OpenQuickLogin();
                                // Cleared here because the return below skips the reset at the
                                // end; CheckAccountServerInfo is already true on this path.
                                localAccountSys.AutoGenerateAccountNewPassword = string.Empty;
                                return;
                            }
                        }
                        //server&user not valid
                        QuickLoginFrame.Instance.OpenQuickLogin();
                    }
                }
                else
                {
                    QuickLoginFrame.Instance.OpenQuickLogin();
                }
            }
            else
            {
                // On failure, returns to the account login view and shows a toast keyed "error_"
                // plus the error code.
                LoginState.ShowAccountLoginView();
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_" + response.commonResponse.error.ToString()));
            }
            // Reached on failure too and on every success path except the early return above.
            DataSysLocalAccount localSys = (DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys((ushort)DataSysID.DS_LOCAL_ACCOUNT);
            localSys.AutoGenerateAccountNewPassword = string.Empty;
            CheckAccountServerInfo = true;
        }

        /// <summary>
        /// Takes the reply itself instead of the wrapper message and shares the account and server
        /// steps of HandleGetServerListRequest. It ignores needResetAccountPasswordForRegister and
        /// CheckAccountServerInfo, always opens QuickLoginFrame and then may prompt for an upgrade.
        /// It does not clear AutoGenerateAccountNewPassword, and a failed reply only sets
        /// CheckAccountServerInfo back to true.
        /// </summary>
        public static void HandleGetServerListRequest_2(rpc.PBGetServerListMessage2 response)
        {
            if (response.commonResponse.success &&
                response.response.account != null)
            {
                try
                {
                    if (response.response.ppacNoticeSpecified)
                    {
                        QuickLoginFrame.EditionOfficeNotice = response.response.ppacNotice;
                    }
                    if (response.response.copyrightNoticeSpecified)
                    {
                        QuickLoginFrame.CopyrightNotice = response.response.copyrightNotice;
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(e.StackTrace);
                    throw;
                }

                CommonResponseHandle.Handle(response.commonResponse);
                DataSysLocalAccount localAccountSys = (DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys(13);
                localAccountSys.InitServerList(response.response.servers);
                localAccountSys.InitTimeZoneList(response.response.timezones);
                localAccountSys.SuggestServerId = response.response.suggestServerIdInt;
                localAccountSys.CurrentAccountID = response.response.account.id;
                App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AccountRegisterFrame, false);
                App.Game.GUIFrameMgr.DeActive((int)FRAME_DEPTH_TYPE.REGISTER_MODAL, false);
                int lastLoginedServerId = -1;
                if (response.response.account.lastServerIdSpecified)
                {
                    lastLoginedServerId = response.response.account.lastServerId;
                }
                else
                {
                    lastLoginedServerId = response.response.suggestServerIdInt;
                }
                // Logs the inputs behind the chosen server id.
                Debug.Log("--> lastServerIdSpecified: " + response.response.account.lastServerIdSpecified);
                Debug.Log("--> lastServerId: " + response.response.account.lastServerId);
                Debug.Log("--> suggestServerIdInt: " + response.response.suggestServerIdInt);
                localAccountSys.lastLoginedServers.Clear();
                localAccountSys.lastLoginedServers.AddRange(response.response.lastServerIds);
                if (response.response.userServers.Count == 0)
                {
                    DataAnalyzeSender.OnRegister(string.Empty + localAccountSys.CurrentAccountID, response.commonResponse.server);
                }
                int index = response.response.userServers.FindIndex(
                    delegate(view.PBViewUserServerInfo serverInfo)
                    {
                        return serverInfo.serverIdInt == lastLoginedServerId;
                    }
                    );
                //Save last user name and last server name
                if (index != -1)
                {
                    response.response.account.lastUserName = response.response.userServers[index].userName;
                    int serverIndex = response.response.servers.FindIndex(
                        delegate(view.PBViewServer server)
                        {
                            return server.serverId == response.response.userServers[index].serverIdInt;
                        }
                        );
                    if (serverIndex != -1)
                    {
                        response.response.account.lastServerName = response.response.servers[serverIndex].name;
                    }
                }


                localAccountSys.CurrentSelectServerID = lastLoginedServerId;
                localAccountSys.SetLastLoginServerID(lastLoginedServerId);
                localAccountSys.SetLastLoginedAccountID(response.response.account.id);

                if (!string.IsNullOrEmpty(localAccountSys.AutoGenerateAccountNewPassword))
                {
                    localAccountSys.AddOrRefreshLocalAccount(response.response.account,
                        localAccountSys.AutoGenerateAccountNewPassword);
                    localAccountSys.ChangeAccountLastLoginServerId(response.response.account.id, lastLoginedServerId);
                    localAccountSys.UpdataLocalAccountsByUserServerList(response.response.userServers,
                        response.response.account, localAccountSys.LoginCachedEmail,
                        localAccountSys.AutoGenerateAccountNewPassword);
                }
                else
                {
                    if (localAccountSys.GetLocalAccountByID(response.response.account.id) == null)
                    {
                        localAccountSys.AddOrRefreshLocalAccount(response.response.account, localAccountSys.LoginCachedPassword);
                    }
                    localAccountSys.ChangeAccountLastLoginServerId(response.response.account.id, lastLoginedServerId);
                    localAccountSys.UpdataLocalAccountsByUserServerList(response.response.userServers,
                        response.response.account, localAccountSys.LoginCachedEmail,
                        localAccountSys.LoginCachedPassword);
                }

                QuickLoginFrame.Instance.OpenQuickLogin();
                // The upgrade frame opens after quick login when either flag is set; its static
                // fields are filled before Active so the frame can read them.
                if (response.response.needUpgrade || response.response.mustUpgrade)
                {
                    VersionUpdateFrame.mustUpgrade = response.response.mustUpgrade;
                    VersionUpdateFrame.needUpgrade = response.response.needUpgrade;
                    VersionUpdateFrame.url = response.response.url;
                    VersionUpdateFrame.serverText = response.response.upgradeText;
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.VersionUpdateFrame);
                }
            }
            CheckAccountServerInfo = true;
        }

        /// <summary>
        /// On success, writes the cached email and password to the matching local account, shows a
        /// toast and sends "CloseChangePassword" to the GUI message manager. On failure, it clears
        /// both cached values before showing the error.
        /// </summary>
        public static void HandleChangePasswordRequest(rpc.PBBaseMessage msg)
        {
            DataSysLocalAccount localAccountSys = (DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys(13);
            rpc.PBChangePasswordMessage registerResponse = msg.changePassword;
            if (registerResponse.commonResponse.success)
            {
                CommonResponseHandle.Handle(registerResponse.commonResponse, false);
                localAccountSys.ChangeAccountPassword(localAccountSys.LoginCachedEmail,
                    localAccountSys.LoginCachedPassword);
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1463"));
                GUIMsg gMsg = new GUIMsg("CloseChangePassword");
                App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(gMsg);
            }
            else
            {
                localAccountSys.LoginCachedEmail = string.Empty;
                localAccountSys.LoginCachedPassword = string.Empty;
                UICommon.ShowNetErrorCode(registerResponse.commonResponse);
            }
        }

        /// <summary>
        /// On success, copies LoginCachedUserName into the last account and the data system, then
        /// reports success to CreateNameFrame and tries the next newbie-guide step. With no last
        /// account, it returns after the common response and skips both. On failure, it passes the
        /// error code and the name the server returned, or an empty string when there is no
        /// response body.
        /// </summary>
        public static void HandleSetNameRequest(rpc.PBBaseMessage msg)
        {
            rpc.PBSetNameMessage response = msg.setName;
            if (response.commonResponse.success)
            {
                CommonResponseHandle.Handle(response.commonResponse);
                DataSysLocalAccount localAccountSys = (DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys((ushort)DataSysID.DS_LOCAL_ACCOUNT);
                view.PBViewUserAccount lastUserAccount = localAccountSys.GetLastLoginUserAccount();
                if (lastUserAccount == null)
                {
                    return;
                }
                lastUserAccount.lastUserName = localAccountSys.LoginCachedUserName;
                localAccountSys.SetLastLoginedUserName(localAccountSys.LoginCachedUserName);
                CreateNameFrame.Instance.HandleCreateNameSuccess();

                App.Game.NewbieGuideMgr.TryStartStep();
            }
            else
            {
                string text = string.Empty;
                if (response.response != null)
                {
                    text = response.response.name;
                }
                CreateNameFrame.Instance.HandleCreateNameFailed(response.commonResponse.error, text);
            }
        }

        /// <summary>
        /// Same success steps as HandleSetNameRequest, but it refreshes PlayerInfoFrame when that
        /// frame is active instead of advancing the newbie guide. On failure, it always passes an
        /// empty name.
        /// </summary>
        public static void HandleSetNameUseMojoRequest(rpc.PBBaseMessage msg)
        {
            rpc.PBSetNameUseMojoMessage response = msg.setNameUseMojo;
            if (response.commonResponse.success)
            {
                CommonResponseHandle.Handle(response.commonResponse);
                DataSysLocalAccount localAccountSys = (DataSysLocalAccount)App.Game.DataSysMgr.GetDataSys((ushort)DataSysID.DS_LOCAL_ACCOUNT);
                view.PBViewUserAccount lastUserAccount = localAccountSys.GetLastLoginUserAccount();
                if (lastUserAccount == null)
                {
                    return;
                }
                lastUserAccount.lastUserName = localAccountSys.LoginCachedUserName;
                localAccountSys.SetLastLoginedUserName(localAccountSys.LoginCachedUserName);
                CreateNameFrame.Instance.HandleCreateNameSuccess();

                if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.PlayerInfoFrame))
                {
                    PlayerInfoFrame.Instance.Refresh();
                }
            }
            else
            {
                string text = string.Empty;
                CreateNameFrame.Instance.HandleCreateNameFailed(response.commonResponse.error, text);
            }
        }

        /// <summary>
        /// Success only applies the common response; failure shows the error code.
        /// </summary>
        public static void HandleChooseHeroRequest(rpc.PBBaseMessage msg)
        {
            rpc.PBSelectHeroMessage response = msg.selectHero;
            if (response.commonResponse.success)
            {
                CommonResponseHandle.Handle(response.commonResponse, false);
            }
            else
            {
                UICommon.ShowNetErrorCode(response.commonResponse);
            }
        }

        /// <summary>
        /// On success, closes the frame at the ACCOUNT_REGISTER_FRAME_OVER depth and shows a toast.
        /// </summary>
        public static void HandleRecoverAccountRequest(rpc.PBBaseMessage msg)
        {
            rpc.PBRecoverAccountMessage response = msg.recoverAccount;
            if (response.commonResponse.success)
            {
                CommonResponseHandle.Handle(response.commonResponse, false);
                App.Game.GUIFrameMgr.DeActive((int)FRAME_DEPTH_TYPE.ACCOUNT_REGISTER_FRAME_OVER, false);
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_21"));
            }
            else
            {
                UICommon.ShowNetErrorCode(response.commonResponse);
            }
        }

        /// <summary>
        /// On success, may clear the cache, then sets the bundle checksums and remote paths before
        /// it either prompts for an upgrade or starts the download. On failure, it only shows the
        /// error code.
        /// </summary>
        public static void HandlePBCheckVersionMessage(rpc.PBBaseMessage msg)
        {
            rpc.PBCheckVersionMessage response = msg.checkVersion;
            if (response.commonResponse.success)
            {
                CommonResponseHandle.Handle(response.commonResponse, false);
                // The cache is cleaned only when the flag is both present and true.
                if (response.response.clearCacheSpecified && response.response.clearCache)
                {
                    Caching.CleanCache();
                }
                string bundleUrl = response.response.bundleUrl;
                // The backup URL falls back to the main bundle URL when the reply gives none.
                string backupUrl = bundleUrl;
                if (response.response.backupBundleUrlSpecified)
                {
                    backupUrl = response.response.backupBundleUrl;
                }
                BundleChecksumMgr.BaseChecksum_txt = response.response.basechecksum;
                BundleChecksumMgr.Priority_txt = response.response.pchecksum;
                ResourceMgr.SetRemotePath(bundleUrl, backupUrl);
                if (response.response.needUpgrade || response.response.mustUpgrade)
                {
                    VersionUpdateFrame.mustUpgrade = response.response.mustUpgrade;
                    VersionUpdateFrame.needUpgrade = response.response.needUpgrade;
                    VersionUpdateFrame.url = response.response.url;
                    VersionUpdateFrame.serverText = response.response.upgradeText;
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.VersionUpdateFrame);
                }
                else
                {
                    // The download starts only when no upgrade is flagged and the bundle-download
                    // state is active; otherwise nothing is started.
                    if (App.Game.GameStateMgr.ActiveState is BundleDownLoadState)
                    {
                        BundleDownLoadState state = App.Game.GameStateMgr.ActiveState as BundleDownLoadState;
                        if (state != null)
                        {
                            state.StartDownload();
                        }
                    }
                }
            }
            else
            {
                UICommon.ShowNetErrorCode(response.commonResponse);
            }
        }

        /// <summary>
        /// Success only applies the common response; failure shows the error code.
        /// </summary>
        public static void HandleRegisterIOSNoteRequest(rpc.PBBaseMessage msg)
        {
            rpc.PBRegisterIOSNoteMessage response = msg.registerIOSNote;
            if (response.commonResponse.success)
            {
                CommonResponseHandle.Handle(response.commonResponse, false);
            }
            else
            {
                UICommon.ShowNetErrorCode(response.commonResponse);
            }
        }
        #endregion


    }
}
