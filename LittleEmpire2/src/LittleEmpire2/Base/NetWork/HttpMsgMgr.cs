using System;
using System.Collections.Generic;
using rpc;

namespace LittleEmpire2.Base.NetWork
{
	/// <summary>
	/// The handlers of the replies, by the action of their request.
	/// </summary>
	public class HttpMsgMgr
	{
		private Dictionary<PBBaseMessage.Action, Action<PBBaseMessage>> handlers = new Dictionary<PBBaseMessage.Action, Action<PBBaseMessage>>();

		public void Register(PBBaseMessage.Action action, Action<PBBaseMessage> handler)
		{
			handlers[action] = handler;
		}

		/// <summary>
		/// Hands the reply to the handler of the request's action; a reply without one is dropped.
		/// </summary>
		public void Dispatch(PBBaseMessage request, PBBaseMessage response)
		{
			Action<PBBaseMessage> handler;
			if (handlers.TryGetValue(request.action, out handler))
			{
				handler(response);
			}
		}
	}
}
