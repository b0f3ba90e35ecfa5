// Stand-in for Unity's engine: the enums and constants that the game's files name.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		OSXWebPlayer = 3,
		OSXDashboardPlayer = 4,
		WindowsWebPlayer = 5,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13
	}

	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
		PingPong = 4
	}

	public enum Space
	{
		World = 0,
		Self = 1
	}

	public enum HideFlags
	{
		None = 0
	}

	public enum CameraClearFlags
	{
		Skybox = 1,
		Depth = 3
	}

	public enum LightType
	{
		Directional = 1,
		Point = 2
	}

	public enum LightShadows
	{
		None = 0
	}

	/// <summary>
	/// Only None and Escape exist here, while Unity's KeyCode has a value for every key.
	/// </summary>
	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public enum LightRenderMode
	{
		Auto = 0,
		ForceVertex = 2
	}

	public enum AnimatorCullingMode
	{
		AlwaysAnimate = 0
	}

	public enum AnimationCullingType
	{
		AlwaysAnimate = 0
	}

	public enum ParticleSystemSimulationSpace
	{
		Local = 0,
		World = 1
	}

	public sealed class SleepTimeout
	{
		public const int SystemSetting = -2;
	}
}
