namespace LittleEmpire2.GameLogic.Camera
{
	/// <summary>
	/// A building config's buildCamera: whether the camera circles a building when it is built.
	/// </summary>
	public enum BuildingFocusCamera
	{
		CLOSE = 0,
		OPEN = 1,
	}
}
