using rpc;

namespace LittleEmpire2.Base.NetWork
{
	/// <summary>
	/// A request whose reply goes to the handler registered for its action; whether the reply's
	/// common response is applied first is the flag's.
	/// </summary>
	public class HttpMsg
	{
		/// <summary>
		/// When set, the wait indicator shows until the reply is back.
		/// </summary>
		public bool isNetWait;

		public HttpMsg(PBBaseMessage message, bool handleCommonResponse = true)
		{
			Message = message;
			HandleCommonResponse = handleCommonResponse;
		}

		public PBBaseMessage Message { get; private set; }
		public bool HandleCommonResponse { get; private set; }
	}
}
