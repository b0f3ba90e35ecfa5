// Stand-in for Unity's engine: the asset types (materials, shaders, textures, fonts, clips, meshes). The
// project ships no art: each holds its name and the values set on it, and draws or plays nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

		/// <summary>
		/// Always gives a shader, making and caching one under any name not asked for before;
		/// Unity's Shader.Find gives null for a shader it does not know.
		/// </summary>
		public static Shader Find(string name)
		{
			Shader s;
			if (!s_Shaders.TryGetValue(name, out s))
				s_Shaders[name] = s = new Shader { name = name };
			return s;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

		// A blank material, as Resources.Load gives one.
		internal Material()
		{
		}

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader == null ? "" : shader.name;
		}

		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			m_Properties = new Dictionary<string, object>(source.m_Properties);
		}

		public Shader shader { get; set; }

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public int renderQueue { get; set; } = 2000;

		public Vector2 mainTextureOffset { get; set; }

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		T Get<T>(string name)
		{
			object v;
			return m_Properties.TryGetValue(name, out v) && v is T ? (T)v : default(T);
		}

		public bool HasProperty(string name)
		{
			return m_Properties.ContainsKey(name);
		}

		public Color GetColor(string name) { return HasProperty(name) ? Get<Color>(name) : Color.white; }
		public void SetColor(string name, Color value) { m_Properties[name] = value; }
		public int GetInt(string name) { return Get<int>(name); }
		public void SetInt(string name, int value) { m_Properties[name] = value; }
		public float GetFloat(string name) { return Get<float>(name); }
		public void SetFloat(string name, float value) { m_Properties[name] = value; }
		public Texture GetTexture(string name) { return Get<Texture>(name); }
		public void SetTexture(string name, Texture value) { m_Properties[name] = value; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		// A blank texture, as Resources.Load gives one.
		internal Texture2D()
		{
		}

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	// Font: a stand-in font of fixed metrics, half the size wide for a narrow character and the whole size for a wide one.
	public class Font : Object
	{
		/// <summary>
		/// Always returns true, unlike Unity, which gives false for a character not yet in the
		/// font's texture.
		/// </summary>
		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
		{
			int width = ch >= 0x2E80 ? size : (size + 1) / 2;
			info = new CharacterInfo { index = ch, size = size, advance = width, width = width };
			return true;
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
		public byte[] bytes { get; internal set; }
	}

	// AudioClip: its samples, kept; nothing plays them.
	public class AudioClip : Object
	{
		float[] m_Data = new float[0];

		public int channels { get; internal set; } = 1;
		public int frequency { get; internal set; } = 44100;

		public int samples
		{
			get { return m_Data.Length / channels; }
		}

		public float length
		{
			get { return (float)samples / frequency; }
		}

		internal static AudioClip Create(string name, int lengthSamples, int channels, int frequency)
		{
			return new AudioClip { name = name, channels = channels, frequency = frequency, m_Data = new float[lengthSamples * channels] };
		}

		public bool GetData(float[] data, int offsetSamples)
		{
			int start = offsetSamples * channels;
			Array.Copy(m_Data, start, data, 0, Math.Max(0, Math.Min(data.Length, m_Data.Length - start)));
			return true;
		}

		public bool SetData(float[] data, int offsetSamples)
		{
			int start = offsetSamples * channels;
			Array.Copy(data, 0, m_Data, start, Math.Max(0, Math.Min(data.Length, m_Data.Length - start)));
			return true;
		}
	}

	public class AnimationClip : Object
	{
		public float length { get; set; }
		public WrapMode wrapMode { get; set; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; }
		public Vector2[] uv { get; set; }
		public int[] triangles { get; set; }
		public Bounds bounds { get; set; }

		public void Clear()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			triangles = new int[0];
		}
	}

	public class GUISkin : Object
	{
	}

	public class LightmapData
	{
		public Texture2D lightmapFar { get; set; }
	}

	/// <summary>
	/// A class here, where Unity's Keyframe is a struct: a key read from an AnimationCurve and then
	/// changed changes the curve's own key.
	/// </summary>
	public sealed class Keyframe
	{
		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}

		public float time { get; set; }
		public float value { get; set; }
	}

	// A curve through its keys, evaluated linearly between them and held flat beyond them.
	public class AnimationCurve
	{
		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		/// <summary>
		/// The getter gives the stored array itself, where Unity's keys gives a copy that must be
		/// set back to change the curve.
		/// </summary>
		public Keyframe[] keys { get; set; }

		public float Evaluate(float time)
		{
			if (keys == null || keys.Length == 0)
				return 0f;
			if (time <= keys[0].time)
				return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time)
				{
					Keyframe a = keys[i - 1], b = keys[i];
					return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
				}
			return keys[keys.Length - 1].value;
		}
	}

	public struct CharacterInfo
	{
		public int index;
		public int size;
		public int advance;
		public float width;
	}
}
