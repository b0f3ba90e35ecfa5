/*
 * HTTP callback with an empty OnError, so a failed reply is silently dropped here. Construction
 * and success handling pass straight to HttpCallback.
 */
using System;
using rpc;

namespace LittleEmpire2.GameLogic.Network.Http
{
    public class HttpNoErrorMessageBoxCallback : HttpCallback
    {
        public HttpNoErrorMessageBoxCallback(bool handleCommonResponse = true) : base(handleCommonResponse)
        {
        }

        public HttpNoErrorMessageBoxCallback(Action<PBBaseMessage, PBBaseMessage> successCallback, bool handleCommonResponse = true) : base(successCallback, handleCommonResponse)
        {
        }

        public override void OnError(PBBaseMessage requestMessage, PBBaseMessage responseMessage)
        {

        }
    }

}
