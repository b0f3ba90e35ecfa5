// Stand-in for Unity's engine: the render, quality, cache and debug-drawing settings, JsonUtility,
// the microphone and the Android bridge. Values are held; nothing is drawn, recorded or called on a device.
using System;
using System.Text.Json;

namespace UnityEngine
{
	public static class RenderSettings
	{
		public static Color fogColor { get; set; }
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; }
		public static bool fog { get; set; }
	}

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
	}

	public static class QualitySettings
	{
		static int s_Level;

		public static int GetQualityLevel()
		{
			return s_Level;
		}

		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			s_Level = index;
		}
	}

	public static class Caching
	{
		public static bool CleanCache()
		{
			return true;
		}
	}

	public static class Gizmos
	{
		public static Color color { get; set; }

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}

		public static void DrawCube(Vector3 center, Vector3 size)
		{
		}
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture)
		{
		}
	}

	// Immediate-mode GUI: nothing is drawn, so no button is ever clicked.
	public static class GUI
	{
		public static bool Button(Rect position, string text)
		{
			return false;
		}
	}

	// JsonUtility: the public fields (and [SerializeField] ones) of a [Serializable] type, through System.Text.Json.
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj)
		{
			return JsonSerializer.Serialize(obj, obj.GetType(), s_Options);
		}

		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, s_Options);
		}
	}

	// No microphone on the stand-in device: a recording is a silent clip of the asked length.
	public static class Microphone
	{
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			return new AudioClip { name = "Microphone", length = lengthSec };
		}

		public static void End(string deviceName)
		{
		}
	}

	// No Java runtime off Android: a call through the bridge is logged and does nothing.
	public class AndroidJavaObject : IDisposable
	{
		readonly string m_ClassName;

		public AndroidJavaObject(string className, params object[] args)
		{
			m_ClassName = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaObject " + m_ClassName + "." + methodName + ": no Java runtime");
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaClass " + m_ClassName + "." + methodName + ": no Java runtime");
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
