// Stand-in for Unity's engine: the rendering, audio, animation and physics components. They hold their
// values; nothing is drawn, played or moved.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// Only the object that FindWithTag gives is looked at, and its Camera is returned whether
		/// enabled or not; Unity picks an enabled camera among all those tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		public void CopyFrom(Camera other)
		{
			fieldOfView = other.fieldOfView;
			nearClipPlane = other.nearClipPlane;
			farClipPlane = other.farClipPlane;
			orthographic = other.orthographic;
			orthographicSize = other.orthographicSize;
			depth = other.depth;
			cullingMask = other.cullingMask;
			clearFlags = other.clearFlags;
			rect = other.rect;
			transform.position = other.transform.position;
			transform.rotation = other.transform.rotation;
		}

		/// <summary>
		/// Always the fixed screen ratio, 1280 / 720 ≈ 1.778, whatever rect is, and it cannot be
		/// set; Unity uses the camera's pixel rect and allows a set aspect.
		/// </summary>
		public float aspect
		{
			get { return (float)Screen.width / Screen.height; }
		}

		// Viewport (0..1) to world, through an orthographic or perspective view of the screen.
		public Ray ViewportPointToRay(Vector3 position)
		{
			float x = position.x * 2f - 1f, y = position.y * 2f - 1f;
			Transform t = transform;
			if (orthographic)
			{
				Vector3 origin = t.position + t.right * (x * orthographicSize * aspect) + t.up * (y * orthographicSize);
				return new Ray(origin, t.forward);
			}
			float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
			Vector3 dir = t.forward + t.right * (x * h * aspect) + t.up * (y * h);
			return new Ray(t.position, dir);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return ViewportPointToRay(ScreenToViewportPoint(position));
		}

		/// <summary>
		/// Divides by the whole screen and ignores rect: (640, 360) gives (0.5, 0.5) even for a
		/// camera drawing to half the screen, where Unity maps through the camera's own viewport.
		/// </summary>
		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x * Screen.width, position.y * Screen.height, position.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = transform.InverseTransformPoint(position);
			if (orthographic)
				return new Vector3(p.x / (orthographicSize * aspect) / 2f + 0.5f, p.y / orthographicSize / 2f + 0.5f, p.z);
			float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
			float z = p.z == 0f ? 1e-5f : p.z;
			return new Vector3(p.x / (z * h * aspect) / 2f + 0.5f, p.y / (z * h) / 2f + 0.5f, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return ViewportToScreenPoint(WorldToViewportPoint(position));
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Ray r = ViewportPointToRay(position);
			if (orthographic)
				return r.origin + r.direction * position.z;
			Vector3 f = transform.forward;
			float along = Vector3.Dot(r.direction, f);
			return r.origin + r.direction * (position.z / (along == 0f ? 1f : along));
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(ScreenToViewportPoint(position));
		}
	}

	public class Renderer : Component
	{
		Material[] m_Materials = new Material[0];

		public bool enabled { get; set; } = true;
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
		public int sortingOrder { get; set; }

		/// <summary>
		/// A zero-size box at the object's position; Unity's bounds cover the drawn mesh in world
		/// space.
		/// </summary>
		public Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}

		// On a placeholder (no art), a blank material is made when asked for.
		public Material material
		{
			get
			{
				if (m_Materials.Length == 0 && gameObject != null && gameObject.m_Placeholder)
					m_Materials = new[] { new Material() };
				return m_Materials.Length > 0 ? m_Materials[0] : null;
			}
			set { m_Materials = new[] { value }; }
		}

		/// <summary>
		/// The same material as material, with no copy made: Unity's material getter gives the
		/// renderer its own copy of the shared one, so a change made through it here reaches every
		/// renderer holding that Material.
		/// </summary>
		public Material sharedMaterial
		{
			get { return material; }
			set { material = value; }
		}

		public Material[] materials
		{
			get { return m_Materials; }
			set { m_Materials = value ?? new Material[0]; }
		}

		public Material[] sharedMaterials
		{
			get { return materials; }
			set { materials = value; }
		}

		public bool isVisible
		{
			get { return enabled && gameObject.activeInHierarchy; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		readonly List<Vector3> m_Positions = new List<Vector3>();

		public void SetVertexCount(int count)
		{
			while (m_Positions.Count < count)
				m_Positions.Add(Vector3.zero);
			if (m_Positions.Count > count)
				m_Positions.RemoveRange(count, m_Positions.Count - count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			m_Positions[index] = position;
		}

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}

		public void SetColors(Color start, Color end)
		{
			startColor = start;
			endColor = end;
		}

		public float startWidth { get; set; }
		public float endWidth { get; set; }
		public Color startColor { get; set; }
		public Color endColor { get; set; }
	}

	public class MeshFilter : Component
	{
		Mesh m_Mesh;

		// One with no mesh makes a blank one when asked, as Unity does. On a placeholder (missing art) the
		// blank mesh is a plain plane of Unity's size, 10 by 10, so that what walks on it has room.
		public Mesh mesh
		{
			get { return m_Mesh ?? (m_Mesh = new Mesh { bounds = new Bounds(Vector3.zero, gameObject != null && gameObject.m_Placeholder ? new Vector3(10f, 0f, 10f) : Vector3.zero) }); }
			set { m_Mesh = value; }
		}
	}

	public class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public LightShadows shadows { get; set; }
		public int cullingMask { get; set; } = -1;
		public LightRenderMode renderMode { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		public Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}

		// A ray against this collider's own shape alone (no physics scene is needed for that).
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float distance;
			if (!enabled || !gameObject.activeInHierarchy || !HitDistance(ray, out distance) || distance > maxDistance)
				return false;
			hitInfo.distance = distance;
			hitInfo.point = ray.GetPoint(distance);
			hitInfo.collider = this;
			return true;
		}

		internal virtual bool HitDistance(Ray ray, out float distance)
		{
			distance = 0f;
			return false;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		// The ray in the box's local space against its slabs.
		internal override bool HitDistance(Ray ray, out float distance)
		{
			Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			distance = 0f;
			for (int i = 0; i < 3; i++)
			{
				float half = Math.Abs(size[i]) / 2f;
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < -half || o[i] > half)
						return false;
					continue;
				}
				float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || far < 0f)
				return false;
			distance = Math.Max(near, 0f);
			return true;
		}
	}

	/// <summary>
	/// Collider.Raycast never hits one of these, as HitDistance is left to return false; Unity
	/// tests the ray against the mesh.
	/// </summary>
	public class MeshCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public Vector3 velocity { get; set; }
	}

	// The stand-in has no physics: no ray hits anything.
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(ray, out hitInfo);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Raycast(ray, out hitInfo);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public float spatialBlend { get; set; }
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop or Pause, as nothing advances playback; Unity clears it
		/// when a clip that does not loop ends.
		/// </summary>
		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}
	}

	public sealed class AnimationState
	{
		internal AnimationState(AnimationClip clip, string name)
		{
			this.clip = clip;
			this.name = name;
			speed = 1f;
			weight = 1f;
		}

		public AnimationClip clip { get; private set; }
		public string name { get; set; }
		public float time { get; set; }
		public float speed { get; set; }
		public float weight { get; set; }
		public bool enabled { get; set; }
		public WrapMode wrapMode { get; set; }

		public float length
		{
			get { return clip == null ? 0f : clip.length; }
		}

		public float normalizedTime
		{
			get { return length == 0f ? 0f : time / length; }
			set { time = value * length; }
		}
	}

	// Animation: the clips by name; Play starts a clip, and the frame loop runs it out over its length.
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_States = new List<AnimationState>();

		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		public AnimationCullingType cullingType { get; set; }

		internal override void Attach(GameObject go)
		{
			base.Attach(go);
			EngineLoop.RegisterAnimation(this);
		}

		// Each frame the playing states move on; one that is not looped stops at the end of its clip.
		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in m_States)
			{
				if (!s.enabled)
					continue;
				s.time += deltaTime * s.speed;
				if (s.time >= s.length && s.wrapMode != WrapMode.Loop && s.wrapMode != WrapMode.PingPong)
					s.enabled = false;
			}
			if (m_Queued.Count > 0 && !isPlaying)
			{
				AnimationState next = m_Queued[0];
				m_Queued.RemoveAt(0);
				Play(next.name);
			}
		}

		// On a placeholder (no art), a clip asked for by name is a blank one made then.
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = m_States.Find(st => st.name == name);
				if (s == null && gameObject != null && gameObject.m_Placeholder)
				{
					AddClip(new AnimationClip { name = name }, name);
					s = m_States.Find(st => st.name == name);
				}
				return s;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_States.GetEnumerator();
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			RemoveClip(newName);
			m_States.Add(new AnimationState(clip, newName) { wrapMode = clip.wrapMode });
		}

		public void RemoveClip(string clipName)
		{
			m_States.RemoveAll(s => s.name == clipName);
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s == null ? null : s.clip;
		}

		public bool Play()
		{
			return clip != null && Play(clip.name);
		}

		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (s == null)
				return false;
			foreach (AnimationState other in m_States)
				other.enabled = false;
			s.enabled = true;
			s.time = 0f;
			return true;
		}

		// The stand-in runs one clip at a time: a queued clip starts once none is playing.
		public AnimationState PlayQueued(string animation)
		{
			AnimationState s = this[animation];
			if (s == null)
				return null;
			if (isPlaying)
				m_Queued.Add(s);
			else
				Play(animation);
			return s;
		}

		readonly List<AnimationState> m_Queued = new List<AnimationState>();

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		/// <summary>
		/// Switches at once: fadeLength is ignored, where Unity blends the two clips over that
		/// time.
		/// </summary>
		public void CrossFade(string animation, float fadeLength)
		{
			Play(animation);
		}

		public void Stop()
		{
			m_Queued.Clear();
			foreach (AnimationState s in m_States)
				s.enabled = false;
		}

		/// <summary>
		/// Only disables the state and leaves its time; Unity's Stop also rewinds the stopped
		/// animation to its start.
		/// </summary>
		public void Stop(string name)
		{
			AnimationState s = this[name];
			if (s != null)
				s.enabled = false;
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.enabled;
		}

		public bool isPlaying
		{
			get { return m_States.Exists(s => IsPlaying(s.name)); }
		}

		public void Sample()
		{
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> m_Parameters = new Dictionary<string, object>();

		public float speed { get; set; } = 1f;
		public AnimatorCullingMode cullingMode { get; set; }
		string m_State = "";

		public void SetFloat(string name, float value) { m_Parameters[name] = value; }
		public float GetFloat(string name) { object v; return m_Parameters.TryGetValue(name, out v) ? (float)v : 0f; }

		/// <summary>
		/// A 31-multiplier string hash, not the one Unity uses, so hash numbers taken from Unity
		/// will not match these: "ab" gives 97 × 31 + 98 = 3105.
		/// </summary>
		public static int StringToHash(string name)
		{
			int hash = 0;
			foreach (char c in name)
				hash = hash * 31 + c;
			return hash;
		}

		public void Play(string stateName)
		{
			m_State = stateName;
		}

		public void CrossFade(string stateName, float transitionDuration)
		{
			m_State = stateName;
		}

		// The stand-in has no controller asset, so it knows no state until one is played.
		public bool HasState(int layerIndex, int stateID)
		{
			return m_State.Length > 0 && StringToHash(m_State) == stateID;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(m_State);
		}
	}

	public struct AnimatorStateInfo
	{
		readonly string m_Name;

		internal AnimatorStateInfo(string name)
		{
			m_Name = name;
		}

		public bool IsName(string name)
		{
			return m_Name == name;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isPaused { get; private set; }
		public Color startColor { get; set; } = Color.white;
		public ParticleSystemSimulationSpace simulationSpace { get; set; }
		public float time { get; set; }
		public bool loop { get; set; }
		public float duration { get; set; }

		public void Play(bool withChildren = true)
		{
			isPlaying = true;
			isPaused = false;
		}

		public void Stop(bool withChildren = true)
		{
			isPlaying = false;
			isPaused = false;
		}

		public void Pause(bool withChildren)
		{
			if (isPlaying)
				isPaused = true;
			isPlaying = false;
		}

		// Fast-forwards the system to t seconds; drawing nothing, it only keeps the time.
		public void Simulate(float t)
		{
			time = t;
			isPlaying = false;
			isPaused = true;
		}

		public void Clear(bool withChildren = true)
		{
		}
	}

	public class ParticleEmitter : Component
	{
	}
}
