/*
 * Fires a stored one-shot action when an exception message arrives, then clears it, so later
 * messages do nothing until it is set again.
 */
using System;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
    public static class HttpErrorReportHandler
    {
        public static Action ReportCallback;

        public static void HandleExceptionMessage(rpc.PBBaseMessage baseMessage)
        {
            if (null != ReportCallback)
            {
                ReportCallback();
                ReportCallback = null;
            }
        }
    }
}
