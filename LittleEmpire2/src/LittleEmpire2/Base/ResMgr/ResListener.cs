namespace LittleEmpire2.Base.ResMgr
{
	/// <summary>
	/// Who waits for an asset that ResourceMgr.GetAsset loads: the callback gets the asset and the
	/// param given here.
	/// </summary>
	public class ResListener
	{
		public delegate void ResCallback(UnityEngine.Object obj, string param);

		public ResCallback callback;
		public string param;

		public ResListener(ResCallback callback, string param = "")
		{
			this.callback = callback;
			this.param = param;
		}
	}
}
