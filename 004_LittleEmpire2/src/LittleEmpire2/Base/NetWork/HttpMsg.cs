using rpc;

namespace LittleEmpire2.Base.NetWork
{
	/// <summary>
	/// A request whose reply goes to the handler registered for its action, the reply's common
	/// response applied first.
	/// </summary>
	public class HttpMsg
	{
		/// <summary>
		/// When set, the wait indicator shows until the reply is back.
		/// </summary>
		public bool isNetWait;

		public HttpMsg(PBBaseMessage message, bool isNetWait = false)
		{
			Message = message;
			this.isNetWait = isNetWait;
		}

		public PBBaseMessage Message { get; private set; }
	}
}
