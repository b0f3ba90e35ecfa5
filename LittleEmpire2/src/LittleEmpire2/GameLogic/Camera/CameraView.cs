namespace LittleEmpire2.GameLogic.Camera
{
	/// <summary>
	/// The city camera's two views, as NormalCamAI.rotateFlag holds them: ChangeView turns the
	/// camera from one to the other.
	/// </summary>
	public enum CameraView
	{
		BIRD_EYE_VIEW = -1,
		REGULAR_VIEW = 1,
	}
}
