namespace HTTP
{
	/// <summary>
	/// The current state of the request.
	/// </summary>
	public enum RequestState
	{
		/// <summary>
		/// Implicit values: Waiting is 0, Reading 1 and Done 2, with Waiting as the default.
		/// </summary>
		Waiting,
		Reading,
		Done
	};
}
