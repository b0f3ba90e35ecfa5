using LittleEmpire2.GameLogic.Network.Http;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.NetWork
{
	/// <summary>
	/// Joins the HTTP manager to the screens: the wait indicator shows while a batch is being sent.
	/// </summary>
	public class HttpMsgFact
	{
		public static void Build(HttpManager mgr)
		{
			mgr.SendStartEvent += messages => UICommon.ShowNetWait();
			mgr.SendExitEvent += UICommon.HideNetWait;
		}
	}
}
