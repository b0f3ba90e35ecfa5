/*
 * Sends a client error report to the server. It stores the caller's callback on
 * HttpErrorReportHandler, fills a PBSendClientErrorMessage with a fixed version string and the
 * error text, and queues it through App.HttpManager.Request.
 */
namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    public static class HttpErrorReportSender
    {
        public static void SendExceptionMessage(string exceptionContent, System.Action callback)
        {
            // Assigning here overwrites any callback stored by an earlier report.
            HttpMsgHandle.HttpErrorReportHandler.ReportCallback = callback;
            var request = HttpMessageBuilder.Instance.BuildCommonMessage<rpc.PBSendClientErrorMessage>();
            request.commonRequest.version = "1.1.3";
            request.request.error = exceptionContent;

            var pbm = new rpc.PBBaseMessage();
            pbm.action = rpc.PBBaseMessage.Action.PB_SEND_CLIENT_ERROR_MESSAGE;
            pbm.sendClientError = request;
            App.HttpManager.Request(new Base.NetWork.HttpMsg(pbm, false));
        }
    }
}
