/*
 * Handles a sync message by passing its common response to CommonResponseHandle.Handle with false
 * as the second argument, but only when that response reports success; failed responses are
 * ignored.
 */
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.HttpMsgHandle
{
	public static class HttpGeneralHandler
	{
		public static void HandleSyncRequest(rpc.PBBaseMessage message )
		{
			global::rpc.PBSyncMessage msg = message.sync;
            if (msg.commonResponse.success)
            {
                CommonResponseHandle.Handle(msg.commonResponse, false);
            }
		}
    }
}
