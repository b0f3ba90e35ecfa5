using rpc;

namespace LittleEmpire2.Base.NetWork
{
	/// <summary>
	/// A request whose reply goes to the handler registered for its action, once the reply's
	/// common response is applied.
	/// </summary>
	public class HttpMsg
	{
		/// <summary>
		/// When set, the wait indicator shows until the reply is back.
		/// </summary>
		public bool isNetWait;

		public HttpMsg(PBBaseMessage message, bool isNetWait = true)
		{
			Message = message;
			this.isNetWait = isNetWait;
		}

		public PBBaseMessage Message { get; private set; }
	}
}
