/*
 * Turns an HTTP reply into UI feedback, then hands it on to the base callback handling. On
 * success, the common response for the request's action goes to CommonResponseHandle unless the
 * constructor flag is false. On error, the network error dialog is shown, or for code 13 only the
 * wait indicator is hidden. Each path runs this class's step before the base method, and an
 * OnError override such as HttpHandleErrorCallback's skips the dialog.
 */
using System;
using LittleEmpire2.Base.Network.Http;
using LittleEmpire2.GameLogic.HttpMsgHandle;
using LittleEmpire2.GameLogic.UI;
using rpc;

namespace LittleEmpire2.GameLogic.Network.Http
{
    public class HttpCallback : HttpCallbackBase
    {
        /// <summary>
        /// Error code 13 only hides the wait indicator instead of showing the error.
        /// </summary>
        private const int IgnorableErrorCode = 13;

        /// <summary>
        /// Only the success path reads this flag, and errors are reported whatever its value.
        /// </summary>
        private bool handleCommonResponse = true;

        /// <summary>
        /// This overload passes no success or error callback to the base.
        /// </summary>
        public HttpCallback(bool handleCommponResponse = true)
        {
            this.handleCommonResponse = handleCommponResponse;
        }

        public HttpCallback(Action<PBBaseMessage, PBBaseMessage> successCallback, bool handleCommonResponse = true) : base(successCallback)
        {
            this.handleCommonResponse = handleCommonResponse;
        }

        public HttpCallback(Action<PBBaseMessage, PBBaseMessage> successCallback, Action<PBBaseMessage, PBBaseMessage> errorCallback, bool handleCommonResponse = true) : base(successCallback, errorCallback)
        {
            this.handleCommonResponse = handleCommonResponse;
        }

        #region 成功回调
        public override void OnSuccess(PBBaseMessage requestMessage, PBBaseMessage responseMessage)
        {
            // The common response is handled before the caller's success callback runs.
            HandleCommonResponse(responseMessage.GetCommonResponseOfAction(requestMessage.action));
            base.OnSuccess(requestMessage, responseMessage);
        }

        /**
         * 处理CommonResponse
         */
        protected virtual void HandleCommonResponse(rpc.PBCommonResponse commonResponse)
        {
            // This method is virtual, so a subclass can change how the common response is handled,
            // and with the flag false nothing is done here.
            if (this.handleCommonResponse)
                CommonResponseHandle.Handle(commonResponse);
        }
        #endregion

        #region 失败回调

        public override void OnError(PBBaseMessage requestMessage, PBBaseMessage responseMessage)
        {
            HandleCommonError(requestMessage, responseMessage);
            base.OnError(requestMessage, responseMessage);
        }

        /**
         * 默认情况下弹窗告知错误
         */
        private void HandleCommonError(PBBaseMessage requestMessage, PBBaseMessage responseMessage)
        {
            // For example, error 13 only hides the wait indicator, while code 5 or a null response
            // goes to ShowNetErrorCode.
            PBCommonResponse commonResponse = responseMessage.GetCommonResponseOfAction(requestMessage.action);
            // A missing common response still shows the error dialog.
            if (commonResponse == null || commonResponse.error != HttpCallback.IgnorableErrorCode)
                UICommon.ShowNetErrorCode(commonResponse);
            else
                UICommon.HideNetWait();

        }
        #endregion
    }
}
