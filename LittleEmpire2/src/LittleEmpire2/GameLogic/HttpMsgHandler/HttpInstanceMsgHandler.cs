/*
 * Forwards instance responses for chest opening, challenge reset and sweep to callbacks set by
 * callers. Each handler passes the typed message on success and null on failure, and does nothing
 * when no callback is set. The reset and sweep callbacks are cleared after one call, so each such
 * request needs a new registration; the chest callback stays set and fires again on later
 * responses.
 */
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic.GameEvent;

namespace LittleEmpire2.GameLogic.HttpMsgHandler
{
	public static class HttpInstanceMsgHandler
	{
		/// <summary>
		/// Unlike the other two callback fields, this one is never cleared here.
		/// </summary>
		public static InstanceChestOpenHandler InstanceChestOpenCallback;
		public static InstanceChallengeResetHandler InstanceChallengeResetCallback;
		public static InstanceSweepHandler InstanceSweepCallback;
		
		// 开宝箱
		public static void HandleStarChestOpenRequest(rpc.PBBaseMessage baseMsg)
		{
			rpc.PBStarChestOpenMessage message = baseMsg.starChestOpen;
			if (message.commonResponse.success) {
				if(InstanceChestOpenCallback != null) {
					InstanceChestOpenCallback(message);
				}
			}
			else {
				if(InstanceChestOpenCallback != null) {
					// Null tells the callback that the request failed.
					InstanceChestOpenCallback(null);
				}
			}
		}
		
		// 重置次数
		public static void HandleChallengeResetRequest(rpc.PBBaseMessage baseMsg)
		{
			rpc.PBInstanceResetMessage message = baseMsg.instanceReset;
			if (message.commonResponse.success) {
				if(InstanceChallengeResetCallback != null) {
					InstanceChallengeResetCallback(message);
					InstanceChallengeResetCallback = null;
				}
			}
			else {
				if(InstanceChallengeResetCallback != null) {
					InstanceChallengeResetCallback(null);
					InstanceChallengeResetCallback = null;
				}
			}
		}
		
		// 扫荡
		public static void HandleSweepRequest(rpc.PBBaseMessage baseMsg)
		{
			rpc.PBInstanceSweepMessage message = baseMsg.instanceSweep;
			if (message.commonResponse.success) {
				if(InstanceSweepCallback != null) {
					InstanceSweepCallback(message);
					InstanceSweepCallback = null;
				}
			}
			else {
				if(InstanceSweepCallback != null) {
					InstanceSweepCallback(null);
					InstanceSweepCallback = null;
				}
			}
		}
		
		public delegate void InstanceChestOpenHandler(rpc.PBStarChestOpenMessage message);
		public delegate void InstanceChallengeResetHandler(rpc.PBInstanceResetMessage message);
		public delegate void InstanceSweepHandler(rpc.PBInstanceSweepMessage message);
	}
}
