namespace VALRORIO
{
	/// <summary>
	/// An internal contract for objects driven by a parameterless Update call.
	/// </summary>
	internal interface Updatable
	{
		void Update();
	}
}
