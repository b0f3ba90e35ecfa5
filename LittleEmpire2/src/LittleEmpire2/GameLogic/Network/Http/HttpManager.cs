/*
 * Game-side HTTP layer over HttpManagerBase. SendMessage wraps a success callback in an
 * HttpCallback. Request sends an HttpMsg and routes both success and error replies through
 * MsgMgr.Dispatch, optionally showing a wait indicator. The constructor subscribes to the base
 * network-error and server-error events. Both handlers turn off forced newbie guidance and show an
 * error dialog unless every failed request is a battle-record request. ExitOnError then picks its
 * recovery by the active game state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2.Base.Network.Http;
using LittleEmpire2.Base.NetWork;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Network.Http;
using LittleEmpire2.GameLogic.UI;
using rpc;

namespace LittleEmpire2.GameLogic.Network.Http
{
    public class HttpManager : HttpManagerBase
    {
        public HttpManager()
        {
            NetworkErrorEvent += OnNetworkError;
            ServerErrorEvent += OnServerError;
        }

        public void SendMessage(PBBaseMessage requestMessage, Action<PBBaseMessage, PBBaseMessage> successCallback = null, bool handleCommonResponse = true)
        {
            // successCallback defaults to null, and handleCommonResponse is passed unchanged to
            // the callback.
            base.SendMessage(requestMessage, new HttpCallback(successCallback, handleCommonResponse));
        }

        /// <summary>
        /// The handlers of the replies to Request, by action; HttpMsgFact fills it.
        /// </summary>
        public HttpMsgMgr MsgMgr { get; } = new HttpMsgMgr();

        /// <summary>
        /// Sends the message; its reply, success or error, goes to the handler of its action.
        /// A message that asks for it shows the wait indicator meanwhile.
        /// </summary>
        public void Request(HttpMsg msg)
        {
            if (msg.isNetWait)
            {
                UICommon.ShowNetWait();
            }
            Action<PBBaseMessage, PBBaseMessage> dispatch = (request, response) =>
            {
                // The same delegate serves as both success and error handler, so the indicator is
                // hidden whichever way the reply arrives.
                if (msg.isNetWait)
                {
                    UICommon.HideNetWait();
                }
                MsgMgr.Dispatch(request, response);
            };
            // Because one delegate receives both outcomes, handlers registered in MsgMgr must tell
            // success from error by the response itself.
            base.SendMessage(msg.Message, new HttpCallback(dispatch, dispatch));
        }

        private void OnNetworkError(List<PBBaseMessage> requestMessages)
        {
            App.Game.NewbieGuideMgr.Force = false;
            // All returns true for an empty list, so an empty request list takes the ignorable
            // branch and calls HandlePendingRequests(true).
            if (!requestMessages.All(e => IsErrorIgnorableRequest(e)))//存在非可忽略的错误（目前是战报信息）
            {
                // On confirm, HandlePendingRequests() is called with no argument. On cancel,
                // control falls to ExitOnError.
                UICommon.ShowNetError(MultilanguageMgr.GetMutiText("text_911"),
                                                        MultilanguageMgr.GetMutiText("text_311"),
                                                        confirm =>
                                                        {
                                                            if (confirm)
                                                            {
                                                                HandlePendingRequests();
                                                            }
                                                            else
                                                            {
                                                                ExitOnError();
                                                            }
                                                        });
            }
            else
            {
                HandlePendingRequests(true);
            }
        }

        private void OnServerError(List<PBBaseMessage> requestMessages)
        {
            App.Game.NewbieGuideMgr.Force = false;
            if (!requestMessages.All(e => IsErrorIgnorableRequest(e)))//存在非可忽略的错误（目前是战报信息）
            {
                // The server-error dialog offers no retry: either answer leads to ExitOnError.
                UICommon.ShowNetError(MultilanguageMgr.GetMutiText("text_1424"),
                                        MultilanguageMgr.GetMutiText("text_13"),
                                        confirm => ExitOnError());
            }
            else
            {
                HandlePendingRequests(true);
            }
        }

        private bool IsErrorIgnorableRequest(PBBaseMessage requestMessage)
        {
            // Only ACTION_BATTLE_RECORD requests count as ignorable.
            return requestMessage.action == PBBaseMessage.Action.ACTION_BATTLE_RECORD;
        }

        private void ExitOnError()
        {
            // During bundle download, this calls HandlePendingRequests() the same way a confirm in
            // the network-error dialog does.
            if (App.Game.GameStateMgr.ActiveState is BundleDownLoadState)
            {
                HandlePendingRequests();
            }
            else if (!(App.Game.GameStateMgr.ActiveState is LoginState))
            {
                // OnBackToLogin runs before the switch to state 3 with a fresh LoginStateParam,
                // and pending requests are handled with true afterwards.
                App.Game.OnBackToLogin();
                App.Game.GameStateMgr.SwitchTo(3, new LoginStateParam());
                HandlePendingRequests(true);
            }
            else
            {
                //如果已经存在弹窗就不弹出重复弹窗
                if (!App.Game.GUIFrameMgr.IsActive(314) && !App.Game.GUIFrameMgr.IsActive(101) && !App.Game.GUIFrameMgr.IsActive(288) && !App.Game.GUIFrameMgr.IsActive(333))
                {
                    // Frame 314 is opened only when none of frames 314, 101, 288 or 333 is active.
                    App.Game.GUIFrameMgr.Active(314);
                }
                HandlePendingRequests(true);
            }
        }
    }
}
