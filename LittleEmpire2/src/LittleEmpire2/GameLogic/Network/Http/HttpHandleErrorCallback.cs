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
        /// This override only calls the base, so the common error dialog is still shown.
        /// </summary>
        public override void OnError(PBBaseMessage requestMessage, PBBaseMessage responseMessage)
        {
            base.OnError(requestMessage, responseMessage);
        }
    }
}
