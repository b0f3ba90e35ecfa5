#region using
using System;
using System.Security.Cryptography;
using UnityEngine;
using rpc;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.Base.Network.Http;
using LittleEmpire2.Base.NetWork;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Network;
using LittleEmpire2.GameLogic.Network.Http;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Controller;
using LittleEmpire2.UnityEx;
using LittleEmpire2.Base.Define;
using LittleEmpire2.GameLogic.Storage;
#endregion

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    /// <summary>
    /// Holds only static members; the only state kept on the class itself is the two constant
    /// character tables used by the substitution helpers.
    /// </summary>
    internal class Http_Login_Sender
    {
        /// <summary>
        /// Target table for SimpleEncryptString and source table for SimpleDecryptString; it is
        /// paired with LetterSrc position by position.
        /// </summary>
        private const string LetterDst = "or5IBSawb7mXtxWjiDVd2evU3q81gGAcf9QlKYukzJFyOZRnNTh0EsMLp6H4PC";
        /// <summary>
        /// Logs in with an email and password the player typed, against a chosen server; the email
        /// must already exist as a local account, or only a toast is shown.
        /// </summary>
        public static void SendLoginRequest(string email, string password, int serverid)
        {
            // The cast uses `as`, so a data system of another type yields null and the next line
            // would throw.
            DataSysLocalAccount LocalAccountDataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            // Maintenance is checked first, so a server under maintenance shows a toast and
            // nothing is sent or saved.
            if (LocalAccountDataSys.IsServerMaintain(serverid))
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_313"));
                return;
            }

            // The account id sent to the server comes from local storage, not from the caller, so
            // an unknown email stops here.
            PBViewUserAccount account = LocalAccountDataSys.GetLocalAccountByEmail(email);
            if (account == null)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("no_local_account_error"));
                return;
            }

            // BuildLoginMessage supplies the message with its request and commonRequest parts,
            // which the lines below fill in.
            PBLoginMessage message = HttpMessageBuilder.Instance.BuildLoginMessage<PBLoginMessage>();
            // The last account and server are saved before the request is sent, so they change
            // even if the login later fails.
            LocalAccountDataSys.SetLastLoginedAccountID(account.id);
            LocalAccountDataSys.SetLastLoginServerID(serverid);

            // Called before SendMessage, so whatever server-specific state it sets is in place
            // when the request goes out.
            LocalAccountDataSys.ChangeURLbyServerID(serverid);
            message.request.email = email;
            message.request.password = password;
            message.request.id = account.id;
            message.request.serverId = serverid;
            message.request.deviceModel = SystemInfo.deviceModel;
            message.request.deviceId = SysUtil.DeviceUniqueIdentifier();
            // Adds the language index and country code to the request.
            SetSsoToken(message.request);

            // Mail and alliance reports are loaded from files keyed by both account id and server
            // id, so each account/server pair has its own stored data; this happens before the
            // response arrives.
            MailController.Instance.LoadDataFromStorage(StorageConfig.Instance.GetUserMailFilePath(account.id, serverid));
            AllianceReportController.Instance.LoadData(StorageConfig.Instance.GetUserAllianceReportFilePath(account.id, serverid));

            message.commonRequest.version = "1.1.3";
            message.commonRequest.clientType = SystemInfo.operatingSystem;
            message.commonRequest.channel = LoginState.GetCurrentChannel();
            message.commonRequest.confVersion = LocalAccountDataSys.GetConfVersionID();
            message.commonRequest.strExtraVersion = LocalAccountDataSys.GetStringExtraConfVersion();

            // A zero config version together with no stored account info on the device marks this
            // as a first login for the wait frame.
            if (message.commonRequest.confVersion == 0 && !LocalAccountDataSys.HaveAccountInfoOnThisDevice())
            {
                NetWaitUIFrame.Instance.isFirstLogin = true;
            }

            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_LOGIN;
            Msg.login = message;

            // On success the response goes to HandleLoginResponse; on failure the common response
            // for the reply's action is pulled out and shown as a network error code.
            App.HttpManager.SendMessage(Msg, new HttpCallbackBase((request, response) =>
            {
                HttpMsgHandle.Http_Login_Handle.HandleLoginResponse(response);
            }, (request, response) =>
            {
                PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                UICommon.ShowNetErrorCode(resp);
            }));
        }

        /// <summary>
        /// Sets only the language and country fields: the language as the decimal string of the
        /// current language index (index 3 becomes "3") and the country from DeviceUtil.
        /// </summary>
        static void SetSsoToken(PBLoginMessage.PBRequest request)
        {
            request.languageCode = MultilanguageMgr.CurrentLanguageIndex.ToString();
            request.countryCode = DeviceUtil.GetCountry();
        }

        /// <summary>
        /// Logs in again with the stored last-used account after the player picks another server;
        /// the server id comes from the caller, not from the account.
        /// </summary>
        public static void SendLoginRequestByLocalData_ServerIDSwitched(int serverID)
        {
            // The message is built before the maintenance check, so on maintenance it is simply
            // dropped.
            PBLoginMessage message = HttpMessageBuilder.Instance.BuildLoginMessage<PBLoginMessage>();
            DataSysLocalAccount LocalAccountDataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            
            if (LocalAccountDataSys.IsServerMaintain(serverID))
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_313"));
                return;
            }
            // Stays null when the device has no stored account, which later skips loading mail and
            // alliance data.
            long? uid = null;
            // Without stored account info, no id, email, password, language, config version or
            // channel is filled, and the last-login records and server state are left unchanged;
            // only device and version fields go out.
            if (LocalAccountDataSys.HaveAccountInfoOnThisDevice())
            {
                PBViewUserAccount account = LocalAccountDataSys.GetLastLoginUserAccount();
                message.request.id = account.id;
                message.request.password = account.password;
                message.request.email = account.email;
                message.request.serverId = serverID;
                SetSsoToken(message.request);
                uid = account.id;
                message.commonRequest.confVersion = LocalAccountDataSys.GetConfVersionID();
                message.commonRequest.strExtraVersion = LocalAccountDataSys.GetStringExtraConfVersion();
                message.commonRequest.channel = LoginState.GetCurrentChannel();
                LocalAccountDataSys.SetLastLoginedAccountID(account.id);
                LocalAccountDataSys.SetLastLoginServerID(serverID);
                LocalAccountDataSys.ChangeURLbyServerID(serverID);
            }
            message.request.deviceModel = SystemInfo.deviceModel;
            message.request.deviceId = SysUtil.DeviceUniqueIdentifier();
            // Unlike the other login senders, this one reads the version from the PlayerPrefs key
            // "BundleVersion" instead of the fixed string.
            message.commonRequest.version = PlayerPrefs.GetString("BundleVersion");
            message.commonRequest.clientType = SystemInfo.operatingSystem;

            // With no stored account, confVersion is whatever BuildLoginMessage left, so the
            // first-login flag depends on that value.
            if (message.commonRequest.confVersion == 0 && !LocalAccountDataSys.HaveAccountInfoOnThisDevice())
            {
                NetWaitUIFrame.Instance.isFirstLogin = true;
            }

            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_LOGIN;
            Msg.login = message;
            // Per-account storage is loaded only when an account id was found above.
            if (uid.HasValue)
            {
                MailController.Instance.LoadDataFromStorage(StorageConfig.Instance.GetUserMailFilePath(uid.Value, serverID));
                AllianceReportController.Instance.LoadData(StorageConfig.Instance.GetUserAllianceReportFilePath(uid.Value, serverID));
            }
            App.HttpManager.SendMessage(Msg, new HttpCallbackBase((request, response) =>
            {
                HttpMsgHandle.Http_Login_Handle.HandleLoginResponse(response);
            }, (request, response) =>
            {
                PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                UICommon.ShowNetErrorCode(resp);
            }));
        }

        /// <summary>
        /// Logs in silently with the last-used account on its last server, with no input from the
        /// player.
        /// </summary>
        public static void SendLoginRequestByLocalData()
        {
            PBLoginMessage message = HttpMessageBuilder.Instance.BuildLoginMessage<PBLoginMessage>();

            DataSysLocalAccount LocalAccountDataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            // The result is used without a null check, so this path expects a last-login account
            // to exist.
            PBViewUserAccount account = LocalAccountDataSys.GetLastLoginUserAccount();

            // Maintenance is checked against the account's own lastServerId, the same id used for
            // every field below.
            if (LocalAccountDataSys.IsServerMaintain(account.lastServerId))
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_313"));
                return;
            }

            
            message.request.id = account.id;
            message.request.password = account.password;
            message.request.email = account.email;
            message.request.serverId = account.lastServerId;
            message.request.deviceModel = SystemInfo.deviceModel;
            message.request.deviceId = SysUtil.DeviceUniqueIdentifier();
            SetSsoToken(message.request);
            message.commonRequest.version = "1.1.3";
            message.commonRequest.clientType = SystemInfo.operatingSystem;
            message.commonRequest.channel = LoginState.GetCurrentChannel();
            message.commonRequest.confVersion = LocalAccountDataSys.GetConfVersionID();
            message.commonRequest.strExtraVersion = LocalAccountDataSys.GetStringExtraConfVersion();
            // The saved last server is written back with the value it was read from, and the
            // account is marked as last logged in.
            LocalAccountDataSys.SetLastLoginedAccountID(account.id);
            LocalAccountDataSys.SetLastLoginServerID(account.lastServerId);

            LocalAccountDataSys.ChangeURLbyServerID(account.lastServerId);

            // HaveAccountInfoOnThisDevice is checked after an account was already read, so the
            // flag is set only if that check still reports none.
            if (message.commonRequest.confVersion == 0 && !LocalAccountDataSys.HaveAccountInfoOnThisDevice())
            {
                NetWaitUIFrame.Instance.isFirstLogin = true;
            }

            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_LOGIN;
            Msg.login = message;

            MailController.Instance.LoadDataFromStorage(StorageConfig.Instance.GetUserMailFilePath(account.id, account.lastServerId));
            AllianceReportController.Instance.LoadData(StorageConfig.Instance.GetUserAllianceReportFilePath(account.id, account.lastServerId));


            App.HttpManager.SendMessage(Msg, new HttpCallbackBase((request, response) =>
            {
                HttpMsgHandle.Http_Login_Handle.HandleLoginResponse(response);
            }, (request, response) =>
            {
                PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                UICommon.ShowNetErrorCode(resp);
            }));

        }

        /// <summary>
        /// Sends the email and new password that turn an existing account id into a registered one,
        /// proving it with the old password.
        /// </summary>
        public static void SendCompleteRegisterRequest(string email, string newpassword, string oldpassword, long id)
        {
            PBRegisterMessage.PBRequest message = new PBRegisterMessage.PBRequest();
            message.newPassword = newpassword;
            message.oldPassword = oldpassword;
            message.email = email;
            message.accountId = id;

            // The email and new password are parked in static fields of the handler before
            // sending, so HandleCompleteRegisterResponse can read them when the reply comes; a
            // second call before the reply overwrites them.
            HttpMsgHandle.Http_Login_Handle.RegEmail = email;
            HttpMsgHandle.Http_Login_Handle.RegPass = newpassword;
            // The common request is built by hand and carries only the session token from
            // DataSysUser, not the version or channel fields the other senders set.
            PBCommonRequest commonRequest = new PBCommonRequest();
            commonRequest.token = DataSysUser.Token;

            PBRegisterMessage msg = new PBRegisterMessage();
            msg.request = message;
            msg.commonRequest = commonRequest;

            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_REGISTER;
            Msg.register = msg;

            App.HttpManager.SendMessage(Msg, new HttpCallbackBase((request, response) =>
            {
                HttpMsgHandle.Http_Login_Handle.HandleCompleteRegisterResponse(response);

            }, (request, response) =>
            {
                PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                UICommon.ShowNetErrorCode(resp);
            }));
        }

        /// <summary>
        /// Fetches the server list through URLMgr's current address, waiting until URLMgr reports
        /// it is not looping, and moves to the next address on failure.
        /// </summary>
        public static void SendGetSevrerListRequestEx(string email, string pass)
        {
            DataSysLocalAccount LocalAccountDataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            LocalAccountDataSys.AutoGenerateAccountNewPassword = string.Empty;
            
            
            
            PBGetServerListMessage.PBRequest pbrequest = new PBGetServerListMessage.PBRequest();
            // Email and password are set only when non-empty, so a null or empty value leaves the
            // field unset instead of sending an empty string.
            if (string.IsNullOrEmpty(email) == false)
            {
                pbrequest.email = email;
            }
            if (string.IsNullOrEmpty(pass) == false)
            {
                pbrequest.password = pass;
            }
            pbrequest.deviceModel = SystemInfo.deviceModel;
            pbrequest.deviceId = SysUtil.DeviceUniqueIdentifier();
            // Channel docking adds its own registration fields to the request.
            SetChannelRegisterInfo(pbrequest);
            PBGetServerListMessage msg = new PBGetServerListMessage();
            msg.request = pbrequest;
            PBCommonRequest cRequest = new PBCommonRequest();
            cRequest.version = "1.1.3";
            cRequest.clientType = SystemInfo.operatingSystem;
            cRequest.channel = LoginState.GetCurrentChannel();
            msg.commonRequest = cRequest;
            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_GET_SERVER_LIST;
            Msg.getServerList = msg;
            // Sending is wrapped in a delegate so that it runs later, and the URL is read when it
            // runs, not when this method is called.
            Action act = () =>
            {
                App.HttpManager.Url = LittleEmpire2.Base.NetWork.URLMgr.Instance.GetURL().Replace("http://", string.Empty);
                App.HttpManager.SendMessage(Msg, new HttpCallback((request, response) =>
                {
                    HttpMsgHandle.Http_Login_Handle.HandleGetServerListRequest(response);
                    // After a successful reply URLMgr is reset, so the next fetch starts from its
                    // first address again.
                    LittleEmpire2.Base.NetWork.URLMgr.Instance.Reset();
                }, (request, response) =>
                {
                    // When SwitchURL returns false the failure is ignored without showing
                    // anything; the login view and error toast appear only when it returns true.
                    if (!LittleEmpire2.Base.NetWork.URLMgr.Instance.SwitchURL())
                    {
                        return;
                    }
                    else
                    {
                        PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                        LoginState.ShowAccountLoginView();
                        // The toast text key is "error_" followed by the error value's string
                        // form, for example "error_5" for an error of 5.
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_" + resp.error.ToString()));
                        // Setting this handler flag alongside showing the login view marks that
                        // account and server info should be checked again.
                        HttpMsgHandle.Http_Login_Handle.CheckAccountServerInfo = true;
                        LittleEmpire2.GameLogic.DataSystem.DataSysLocalAccount localAccountData = App.Game.DataSysMgr.GetDataSys(13) as GameLogic.DataSystem.DataSysLocalAccount;
                        localAccountData.AutoGenerateAccountNewPassword = string.Empty;
                        LittleEmpire2.Base.NetWork.URLMgr.Instance.Reset();
                    }


                }, true));
            };
            // ExecuteWhen on App.Main runs the delegate once the condition holds, i.e. once
            // GetLoopStatus is false.
            TimingExtension.ExecuteWhen(App.Main, act, new TimingExtension.When(() => { return !LittleEmpire2.Base.NetWork.URLMgr.Instance.GetLoopStatus(); }));
        }
        /// <summary>
        /// Fetches the server list for a known or partly known account from the fixed server URL,
        /// with no URL switching and no waiting.
        /// </summary>
        public static void SendGetServerListRequest(string email, string pass)
        {
            DataSysLocalAccount LocalAccountDataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
            LocalAccountDataSys.AutoGenerateAccountNewPassword = string.Empty;
            
            PBGetServerListMessage.PBRequest pbrequest = new PBGetServerListMessage.PBRequest();

            // The URL is set before the request is built, so even when the fields below are empty
            // this call points the manager at the base server.
            App.HttpManager.Url = BaseDefine.HTTP_SERVER_URL.Replace("http://", string.Empty);
            
            if (string.IsNullOrEmpty(email) == false)
            {
                pbrequest.email = email;
            }
            if (string.IsNullOrEmpty(pass) == false)
            {
                pbrequest.password = pass;
            }
            pbrequest.deviceModel = SystemInfo.deviceModel;
            pbrequest.deviceId = SysUtil.DeviceUniqueIdentifier();
            SetChannelRegisterInfo(pbrequest);
            PBGetServerListMessage msg = new PBGetServerListMessage();
            msg.request = pbrequest;
            PBCommonRequest cRequest = new PBCommonRequest();
            cRequest.version = "1.1.3";
            cRequest.clientType = SystemInfo.operatingSystem;
            cRequest.channel = LoginState.GetCurrentChannel();
            msg.commonRequest = cRequest;
            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_GET_SERVER_LIST;
            Msg.getServerList = msg;
            // Uses HttpCallbackBase, unlike the Ex variant, and leaves URLMgr untouched on success
            // and failure.
            App.HttpManager.SendMessage(Msg, new HttpCallbackBase((request, response) =>
            {
                HttpMsgHandle.Http_Login_Handle.HandleGetServerListRequest(response);
            }, (request, response) =>
            {
                PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                LoginState.ShowAccountLoginView();
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_" + resp.error.ToString()));
                HttpMsgHandle.Http_Login_Handle.CheckAccountServerInfo = true;
                LittleEmpire2.GameLogic.DataSystem.DataSysLocalAccount localAccountData = App.Game.DataSysMgr.GetDataSys(13) as GameLogic.DataSystem.DataSysLocalAccount;
                localAccountData.AutoGenerateAccountNewPassword = string.Empty;
            }));
        }

        /// <summary>
        /// Holds the 62 ASCII letters and digits (26 uppercase, 26 lowercase, 10 digits); a
        /// character's index here selects its counterpart in LetterDst.
        /// </summary>
        private const string LetterSrc = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        /// <summary>
        /// Replaces each character found in LetterSrc with the LetterDst character at the same
        /// index; any other character, such as '-' or '@', is copied unchanged, so length is kept.
        /// </summary>
        private static string SimpleEncryptString(string src)
        {
            string output = string.Empty;
            for (int i = 0; i < src.Length; i++)
            {
                char c = src[i];
                int chIndex = LetterSrc.IndexOf(c);
                // The upper bound keeps the index valid for LetterDst even if the tables differ in
                // length, falling back to copying the character.
                if (chIndex >= 0 && chIndex < LetterDst.Length)
                {
                    output += LetterDst[chIndex];
                }
                else
                {
                    output += c;
                }
            }
            return output;
        }
        /// <summary>
        /// Applies the mapping in reverse: characters found in LetterDst are replaced by the
        /// LetterSrc character at the same index, others are copied as they are.
        /// </summary>
        private static string SimpleDecryptString(string src)
        {
            string output = string.Empty;
            for (int i = 0; i < src.Length; i++)
            {
                char c = src[i];
                int chIndex = LetterDst.IndexOf(c);
                if (chIndex >= 0 && chIndex < LetterSrc.Length)
                {
                    output += LetterSrc[chIndex];
                }
                else
                {
                    output += c;
                }
            }
            return output;
        }
        /// <summary>
        /// Asks for the server list while creating a brand-new account with a generated numeric
        /// password and no email.
        /// </summary>
        public static void SendNewUserGetServerListRequest()
        {
            // The static login state is reset to eNull before anything else, so it is cleared even
            // though no account exists yet.
            DataSysLocalAccount.eLoginState = UserLoginState.eNull;
            DataSysLocalAccount LocalAccountDataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;

            App.HttpManager.Url = BaseDefine.HTTP_SERVER_URL.Replace("http://", string.Empty);
            
            PBGetServerListMessage.PBRequest pbrequest = new PBGetServerListMessage.PBRequest();
            PBGetServerListMessage msg = new PBGetServerListMessage();
            // The generated password is stored on the data system as well as sent, so the reply
            // handler and later steps can read the same value; the failure callback clears it
            // again.
            LocalAccountDataSys.AutoGenerateAccountNewPassword = GenerateAccountPassword();
            pbrequest.password = LocalAccountDataSys.AutoGenerateAccountNewPassword; 
            pbrequest.createNew = true;
            pbrequest.deviceModel = SystemInfo.deviceModel;
            pbrequest.deviceId = SysUtil.DeviceUniqueIdentifier();
            // Logs the device id to the Unity console on each new-account request.
            Debug.Log("--> deviceId:" + pbrequest.deviceId);

            PBCommonRequest cRequest = new PBCommonRequest();
            cRequest.version = "1.1.3";
            cRequest.clientType = SystemInfo.operatingSystem;
            cRequest.channel = LoginState.GetCurrentChannel();
            // Called after the common request is built but before the request is attached, so the
            // channel fields land in pbrequest.
            SetChannelRegisterInfo(pbrequest);

            msg.request = pbrequest;
            msg.commonRequest = cRequest;

            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_GET_SERVER_LIST;
            Msg.getServerList = msg;

            App.HttpManager.SendMessage(Msg, new HttpCallbackBase((request, response) =>
            {
                HttpMsgHandle.Http_Login_Handle.HandleGetServerListRequest(response);
            }, (request, response) =>
            {
                PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                LoginState.ShowAccountLoginView();
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_" + resp.error.ToString()));
                DataSysLocalAccount localAccountData = App.Game.DataSysMgr.GetDataSys(13) as GameLogic.DataSystem.DataSysLocalAccount;
                localAccountData.AutoGenerateAccountNewPassword = string.Empty;
                HttpMsgHandle.Http_Login_Handle.CheckAccountServerInfo = true;
            }
            ));
        }

        /// <summary>
        /// Draws four random bytes from RNGCryptoServiceProvider, reads them as an unsigned 32-bit
        /// value and maps it into the six-digit range 100000 to 999998.
        /// </summary>
        private static string GenerateAccountPassword()
        {
            byte[] bytes = new byte[4];
            RandomNumberGenerator rng = new RNGCryptoServiceProvider();
            rng.GetBytes(bytes);
            uint value = BitConverter.ToUInt32(bytes, 0);
            // The remainder is 0 to 899998, so adding 100000 always gives six digits; for example
            // a value of 1000000 gives remainder 100001 and the password "200001".
            return (100000 + value % 899999).ToString();
        }

        /// <summary>
        /// Passes the request to the channel docking manager, which adds channel-specific
        /// registration data.
        /// </summary>
        private static void SetChannelRegisterInfo(PBGetServerListMessage.PBRequest request)
        {
            ChannelDockingManager.Instance.SetChannelRegisterInfo(request);
        }

        /// <summary>
        /// Creates a new account with an email and password the player chose, using the same
        /// server-list action with createNew set.
        /// </summary>
        public static void SendCreateNewUserGetServerListRequest(string email, string pass)
        {
            DataSysLocalAccount LocalAccountDataSys = App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;

            App.HttpManager.Url = BaseDefine.HTTP_SERVER_URL.Replace("http://", string.Empty);
            PBGetServerListMessage.PBRequest pbrequest = new PBGetServerListMessage.PBRequest();
            PBGetServerListMessage msg = new PBGetServerListMessage();
            // Email and password are sent as given, without the empty-string checks the other
            // server-list senders make.
            pbrequest.password = pass;
            pbrequest.createNew = true;
            pbrequest.email = email;
            pbrequest.deviceModel = SystemInfo.deviceModel;
            pbrequest.deviceId = SysUtil.DeviceUniqueIdentifier();
            PBCommonRequest cRequest = new PBCommonRequest();
            cRequest.version = "1.1.3";
            cRequest.clientType = SystemInfo.operatingSystem;
            cRequest.channel = LoginState.GetCurrentChannel();
            SetChannelRegisterInfo(pbrequest);
            msg.request = pbrequest;
            msg.commonRequest = cRequest;

            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_GET_SERVER_LIST;
            Msg.getServerList = msg;
            App.HttpManager.SendMessage(Msg, new HttpCallbackBase((request, response) =>
            {
                HttpMsgHandle.Http_Login_Handle.HandleGetServerListRequest(response);
            }, (request, response) =>
            {
                PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                LoginState.ShowAccountLoginView();
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_" + resp.error.ToString()));
                DataSysLocalAccount localAccountData = App.Game.DataSysMgr.GetDataSys(13) as GameLogic.DataSystem.DataSysLocalAccount;
                localAccountData.AutoGenerateAccountNewPassword = string.Empty;
                HttpMsgHandle.Http_Login_Handle.CheckAccountServerInfo = true;
            }
            ));
        }

        /// <summary>
        /// Sends a password change for a given account id; no callback is attached here, so the
        /// reply is left to whatever the HTTP manager does for Request messages.
        /// </summary>
        public static void SendChangePasswordRequest(string email, long uid, string oldPass, string newPass)
        {
            // Points requests at the base server URL before sending, as the server-list senders
            // do.
            App.HttpManager.Url = BaseDefine.HTTP_SERVER_URL.Replace("http://", string.Empty);
            LittleEmpire2.GameLogic.DataSystem.DataSysLocalAccount localAccountData = App.Game.DataSysMgr.GetDataSys(13) as GameLogic.DataSystem.DataSysLocalAccount;
            // The email and new password are cached on the data system before the reply, so they
            // hold the new value even if the change is rejected.
            localAccountData.LoginCachedEmail = email;
            localAccountData.LoginCachedPassword = newPass;
            // BuildCommonMessage supplies the common request part, unlike BuildLoginMessage in the
            // login paths.
            PBChangePasswordMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBChangePasswordMessage>();
            msg.request.id = uid;
            msg.request.email = email;
            msg.request.oldPassword = oldPass;
            msg.request.password = newPass;
            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_EDIT_PASSWORD;
            Msg.changePassword = msg;

            App.HttpManager.Request(new HttpMsg(Msg, false));
        }

        /// <summary>
        /// Sets the player's name; the name is cached locally first, so it can be read back once
        /// the reply arrives.
        /// </summary>
        public static void SendSetNameRequest(string name)
        {
            LittleEmpire2.GameLogic.DataSystem.DataSysLocalAccount localAccountData = App.Game.DataSysMgr.GetDataSys(13) as GameLogic.DataSystem.DataSysLocalAccount;
            localAccountData.LoginCachedUserName = name;
            PBSetNameMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBSetNameMessage>();
            msg.request.name = name;
            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_SET_NAME;
            Msg.setName = msg;
            App.HttpManager.SendMessage(Msg, new HttpCallbackBase((request, response) =>
            {
                HttpMsgHandle.Http_Login_Handle.HandleSetNameRequest(response);
            }, (request, response) =>
            {
                PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                // On failure the response's setName part is read; when it carries a name, that
                // name is passed on with the error so the name frame can show it.
                PBSetNameMessage pbresponse = response.setName;
                var pbSetNameResponse = pbresponse.response;
                string informativeName = string.Empty;
                if (pbSetNameResponse != null)
                    informativeName = pbSetNameResponse.name;
                
                // An empty name is passed when the response carries none.
                CreateNameFrame.Instance.HandleCreateNameFailed(resp.error, informativeName);
            }));
        }

        /// <summary>
        /// Variant that also sends a sex value and lets the caller handle the reply; the callback
        /// receives the request and response messages.
        /// </summary>
        public static void SendSetNameRequest(string name, int sex, Action<rpc.PBBaseMessage, rpc.PBBaseMessage> callback)
        {
            DataSysLocalAccount localAccountData = App.Game.DataSysMgr.GetDataSys(13) as GameLogic.DataSystem.DataSysLocalAccount;
            localAccountData.LoginCachedUserName = name;
            PBSetNameMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBSetNameMessage>();
            msg.request.name = name;
            msg.request.sex = sex;
            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_SET_NAME;
            Msg.setName = msg;
            // The reply goes straight to the caller's callback, with no handling here.
            App.HttpManager.SendMessage(Msg, callback, true);
        }

        /// <summary>
        /// Renames through the mojo_modify_name action, with its own success handler.
        /// </summary>
        public static void SendMojoSetNameRequest(string name)
        {
            LittleEmpire2.GameLogic.DataSystem.DataSysLocalAccount localAccountData = App.Game.DataSysMgr.GetDataSys(13) as GameLogic.DataSystem.DataSysLocalAccount;
            localAccountData.LoginCachedUserName = name;
            PBSetNameUseMojoMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBSetNameUseMojoMessage>();
            msg.request.name = name;
            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.mojo_modify_name;
            Msg.setNameUseMojo = msg;
            App.HttpManager.SendMessage(Msg, new HttpCallbackBase((request, response) =>
            {
                HttpMsgHandle.Http_Login_Handle.HandleSetNameUseMojoRequest(response);
            }, (request, response) =>
            {
                PBCommonResponse resp = response.GetCommonResponseOfAction(response.action);
                string informativeName = string.Empty;

                // This failure path always passes an empty name, unlike SendSetNameRequest.
                CreateNameFrame.Instance.HandleCreateNameFailed(resp.error, informativeName);
            }));
        }

        /// <summary>
        /// Selects a hero with gid fixed at 0; the reply is left to the HTTP manager's handling of
        /// Request messages.
        /// </summary>
        public static void SendChooseHeroRequest()
        {
            PBSelectHeroMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBSelectHeroMessage>();
            msg.request.gid = 0;
            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_SELECT_HERO;
            Msg.selectHero = msg;
            App.HttpManager.Request(new HttpMsg(Msg, false));
        }

        /// <summary>
        /// Same as the overload below with an empty subchannel.
        /// </summary>
        public static void SendPBCheckVersionMessage()
        {
            SendPBCheckVersionMessage(string.Empty);
        }

        /// <summary>
        /// Reports client version, device, subchannel and screen information so the server can
        /// answer the version check.
        /// </summary>
        public static void SendPBCheckVersionMessage(string subchannel)
        {
            PBCheckVersionMessage msg = HttpMessageBuilder.Instance.BuildLoginMessage<PBCheckVersionMessage>();

            msg.commonRequest.version = "1.1.3";
            msg.commonRequest.clientType = SystemInfo.operatingSystem;
            msg.commonRequest.channel = LoginState.GetCurrentChannel();
            msg.request.deviceModel = SystemInfo.deviceModel;
            msg.request.deviceId = SysUtil.DeviceUniqueIdentifier();
            msg.request.subChannel = subchannel;

            // iPhone sends the real screen size with bundle type 0 and Android with type 1; any
            // other platform, such as the Unity editor, sends a fixed 2000 by 2000 with type 2.
            switch(Application.platform)
            {
            case RuntimePlatform.IPhonePlayer:
                {
                    msg.request.width = Screen.width;
                    msg.request.height = Screen.height;
                    msg.request.bundleType = 0;
                    break;
                }
            case RuntimePlatform.Android:
                {
                    msg.request.width = Screen.width;
                    msg.request.height = Screen.height;
                    msg.request.bundleType = 1;
                    break;
                }
            default:
                {
                    msg.request.width = 2000;
                    msg.request.height = 2000;
                    msg.request.bundleType = 2;
                    break;
                }
            }

            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_CHECK_VERSION;
            Msg.checkVersion = msg;
            App.HttpManager.Request(new HttpMsg(Msg, false));
        }

        /// <summary>
        /// Asks the server to recover the account tied to the given email; the email is sent as
        /// given, with no check here.
        /// </summary>
        public static void SendPBRecoverAccountMessage(string email)
        {
            PBRecoverAccountMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBRecoverAccountMessage>();
            msg.request.email = email;
            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_RECOVER_ACCOUNT;
            Msg.recoverAccount = msg;
            App.HttpManager.Request(new HttpMsg(Msg, false));
        }

        /// <summary>
        /// Registers a device string for iOS notes; nothing here checks the platform, so the caller
        /// decides when it is sent.
        /// </summary>
        public static void SendRegisterIOSNoteMessage(string device)
        {
            PBRegisterIOSNoteMessage msg = HttpMessageBuilder.Instance.BuildCommonMessage<PBRegisterIOSNoteMessage>();
            msg.request.device = device;
            PBBaseMessage Msg = new PBBaseMessage();
            Msg.action = PBBaseMessage.Action.ACTION_REGISTER_IOS_NOTE;
            Msg.registerIOSNote = msg;
            App.HttpManager.Request(new HttpMsg(Msg, false));
        }
    }
}
