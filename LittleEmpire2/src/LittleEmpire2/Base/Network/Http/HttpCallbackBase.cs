/*
 * Handles the outcome of one request. OnResponse sends a status to OnSuccess, OnError or OnCancel,
 * and each of those calls its delegate only when that delegate is set. All four methods are
 * virtual, so a subclass can replace the routing or any single outcome.
 */
namespace LittleEmpire2.Base.Network.Http
{
    using System;
    using rpc;

    public class HttpCallbackBase
    {
        public Action<bool, PBBaseMessage, PBBaseMessage> ResponseCallback;

        public Action<PBBaseMessage, PBBaseMessage> SuccessCallback;

        public Action<PBBaseMessage, PBBaseMessage> ErrorCallback;

        public Action<PBBaseMessage> CancelCallback;

        public enum ResponseStatus
        {
            Success,
            Error,
            Cancel,
        }

        public HttpCallbackBase()
        {
        }
        /// <summary>
        /// Delegates not passed to a constructor stay null, and the matching outcome is then
        /// silently ignored. CancelCallback can only be set through its field.
        /// </summary>
        public HttpCallbackBase(Action<PBBaseMessage, PBBaseMessage> successCallback)
        {
            SuccessCallback = successCallback;
        }
        public HttpCallbackBase(Action<PBBaseMessage, PBBaseMessage> successCallback, Action<PBBaseMessage, PBBaseMessage> errorCallback)
        {
            SuccessCallback = successCallback;
            ErrorCallback = errorCallback;
        }

        public virtual void OnResponse(ResponseStatus status, PBBaseMessage requestMessage, PBBaseMessage responseMessage)
        {
            switch (status)
            {
                case ResponseStatus.Success:
                    OnSuccess(requestMessage, responseMessage);
                    break;

                case ResponseStatus.Error:
                    OnError(requestMessage, responseMessage);
                    break;

                case ResponseStatus.Cancel:
                    OnCancel(requestMessage);
                    break;
            }
        }

        public virtual void OnSuccess(PBBaseMessage requestMessage, PBBaseMessage responseMessage)
        {
            if (SuccessCallback != null)
            {
                SuccessCallback(requestMessage, responseMessage);
            }
        }

        public virtual void OnError(PBBaseMessage requestMessage, PBBaseMessage responseMessage)
        {
            if (ErrorCallback != null)
            {
                ErrorCallback(requestMessage, responseMessage);
            }
        }

        /// <summary>
        /// Gets no response message. When the manager cancels a batch, it passes null as the
        /// response to OnResponse, which ends here.
        /// </summary>
        public virtual void OnCancel(PBBaseMessage requestMessage)
        {
            if (CancelCallback != null)
            {
                CancelCallback(requestMessage);
            }
        }
    }
}
