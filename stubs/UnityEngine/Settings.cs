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

	public static class ColorUtility
	{
		// "#RGB", "#RGBA", "#RRGGBB" or "#RRGGBBAA".
		public static bool TryParseHtmlString(string htmlString, out Color color)
		{
			color = Color.white;
			if (string.IsNullOrEmpty(htmlString) || htmlString[0] != '#')
				return false;
			string hex = htmlString.Substring(1);
			if (hex.Length == 3 || hex.Length == 4)
				hex = string.Concat(System.Linq.Enumerable.Select(hex, c => new string(c, 2)));
			if (hex.Length != 6 && hex.Length != 8)
				return false;
			uint v;
			if (!uint.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out v))
				return false;
			if (hex.Length == 6)
				v = (v << 8) | 0xFF;
			color = new Color((v >> 24) / 255f, ((v >> 16) & 0xFF) / 255f, ((v >> 8) & 0xFF) / 255f, (v & 0xFF) / 255f);
			return true;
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
			return AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency);
		}

		public static void End(string deviceName)
		{
		}
	}

	// No Java runtime off Android: a call through the bridge is logged and does nothing.
	public class AndroidJavaClass : IDisposable
	{
		readonly string m_ClassName;

		public AndroidJavaClass(string className)
		{
			m_ClassName = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaClass " + m_ClassName + "." + methodName + ": no Java runtime");
		}

		public void Dispose()
		{
		}
	}
}
