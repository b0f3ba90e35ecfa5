using System;
using rpc;

namespace LittleEmpire2.GameLogic.Network.Http
{
    public class HttpHandleErrorCallback : HttpCallback
    {
        public HttpHandleErrorCallback(Action<PBBaseMessage, PBBaseMessage> successCallback, Action<PBBaseMessage, PBBaseMessage> errorCallback) : base(successCallback, errorCallback)
        {
        }

        /// <summary>
        /// The caller's error handler takes the error alone: the common error dialog is not shown.
        /// </summary>
        public override void OnError(PBBaseMessage requestMessage, PBBaseMessage responseMessage)
        {
            if (ErrorCallback != null)
            {
                ErrorCallback(requestMessage, responseMessage);
            }
        }
    }
}
