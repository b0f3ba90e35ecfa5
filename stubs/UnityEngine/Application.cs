// Stand-in for Unity's engine: Application, Time, Screen, SystemInfo and Input, the plain values of a
// stand-in device. persistentDataPath comes from the setting UNITY_PERSISTENT_DATA_PATH, else a folder
// under the working directory; Quit ends the Player's frame loop.
using System;
using System.Diagnostics;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static bool isPlaying
		{
			get { return true; }
		}

		public static int targetFrameRate { get; set; }

		public static string dataPath
		{
			get { return Folder("UNITY_DATA_PATH", "Data"); }
		}

		public static string persistentDataPath
		{
			get { return Folder("UNITY_PERSISTENT_DATA_PATH", "PersistentData"); }
		}

		static string Folder(string setting, string fallback)
		{
			string path = Environment.GetEnvironmentVariable(setting);
			if (string.IsNullOrEmpty(path))
				path = Path.Combine(Directory.GetCurrentDirectory(), fallback);
			Directory.CreateDirectory(path);
			return path;
		}

		// The scene's own content is not rebuilt (scenes are engine data): at the end of the frame every root
		// object that was not kept with DontDestroyOnLoad is destroyed, leaving the kept ones in a blank
		// placeholder scene, where GameObject.Find gives a blank placeholder for what it does not find.
		public static void LoadLevel(string name)
		{
			EngineLoop.s_LevelToLoad = name;
		}

		// True from LoadLevel until the level is in, at the end of that frame.
		public static bool isLoadingLevel
		{
			get { return EngineLoop.s_LevelToLoad != null; }
		}

		// Additive: the open scene's objects stay, and the scene adds nothing of its own, as above.
		public static AsyncOperation LoadLevelAdditiveAsync(string name)
		{
			return new AsyncOperation();
		}

		public static void Quit()
		{
			EngineLoop.s_QuitRequested = true;
		}

		// No browser on the stand-in device: the address is logged.
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}
	}

	public static class Time
	{
		public static float time
		{
			get { return EngineLoop.s_Time; }
		}

		public static float deltaTime
		{
			get { return EngineLoop.s_DeltaTime; }
		}

		public static float realtimeSinceStartup
		{
			get { return EngineLoop.RealTime; }
		}

		public static int frameCount
		{
			get { return EngineLoop.s_FrameCount; }
		}

		public static float timeScale { get; set; } = 1f;
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}

		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SystemInfo
	{
		public static string deviceModel
		{
			get { return "Stand-in device"; }
		}

		public static string operatingSystem
		{
			get { return Environment.OSVersion.ToString(); }
		}

		// One id for this machine, the same each run.
		public static string deviceUniqueIdentifier
		{
			get
			{
				byte[] hash = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}
	}

	// No touch screen or mouse on the stand-in device: nothing is pressed.
	public static class Input
	{
		public static int touchCount
		{
			get { return 0; }
		}

		public static Vector3 mousePosition
		{
			get { return Vector3.zero; }
		}

		public static bool GetMouseButton(int button)
		{
			return false;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return false;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return false;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Out.WriteLine(message);
		}

		public static void Log(object message, Object context)
		{
			Log(message);
		}

		public static void LogWarning(object message)
		{
			Console.Out.WriteLine("Warning: " + message);
		}

		public static void LogWarning(object message, Object context)
		{
			LogWarning(message);
		}

		public static void LogError(object message)
		{
			Console.Out.WriteLine("Error: " + message);
		}

		public static void LogError(object message, Object context)
		{
			LogError(message);
		}

		public static void LogException(Exception exception)
		{
			Console.Out.WriteLine("Exception: " + exception);
		}
	}

	public static class Random
	{
		static System.Random s_Random = new System.Random();

		public static float value
		{
			get { return (float)s_Random.NextDouble(); }
		}

		// A float in [min, max].
		public static float Range(float min, float max)
		{
			return min + (float)s_Random.NextDouble() * (max - min);
		}

		// An int in [min, max), or min when max <= min.
		public static int Range(int min, int max)
		{
			return max <= min ? min : s_Random.Next(min, max);
		}
	}
}
