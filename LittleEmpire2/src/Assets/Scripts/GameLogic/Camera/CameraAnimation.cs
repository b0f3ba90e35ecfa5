/*
 * Drives a Unity camera from animated prefabs that hold a mover transform and a child whose name
 * contains Target; the camera takes the mover's position and looks at the target. CameraAnimation
 * plays one clip once and snaps the camera to it each frame, then calls back and removes itself.
 * CameraAnimationMix loads several clips up front and plays them in turn. It adds only the
 * frame-to-frame change in position and direction, so the camera keeps any offset it already had.
 * An iTween on the camera freezes the running clip.
 */
using System;
using System.Linq;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Camera;

using UnityEngine;

namespace Assets.Scripts.GameLogic.Camera
{
	class CameraAnimation : MonoBehaviour
	{
		public delegate void OnFinished();

		private OnFinished onFinished;
		private GameObject go;
		private UnityEngine.Animation ani;
		private Transform position;
		private Transform target;

		private void OnDestroy()
		{
			if (null != go)
			{
				GameObject.Destroy(go);
				go = null;
			}
		}

		public void Play(string resName, OnFinished onFinished, float speed = 1)
		{
			this.onFinished = onFinished;

			var info = App.ResourceMgr.LoadRes(resName);
			go = GameObject.Instantiate(info) as GameObject;
			ani = go.GetComponent<UnityEngine.Animation>();
			var xforms = go.GetComponentsInChildren<Transform>();
			// A transform whose name contains Target becomes the look target. Every other
			// transform, the root included, overwrites position, so the last one in the returned
			// order wins.
			foreach (var x in xforms)
			{
				if (x.name.Contains("Target"))
				{
					target = x;
				}
				else
				{
					position = x;
				}
			}

			ani.wrapMode = WrapMode.Once;
			ani["Take 001"].speed = speed;
			ani.Play("Take 001");
		}

		void Update()
		{
			if (null != go)
			{
				var cam = GetComponent<UnityEngine.Camera>();
				cam.transform.position = position.position;
				cam.transform.LookAt(target);
				// The clip plays once, so isPlaying turns false at its end. The callback runs
				// before the component destroys itself, and OnDestroy then removes the spawned
				// instance.
				if (!ani.isPlaying)
				{
					if (null != onFinished)
						onFinished();
					Destroy(this);
				}
			}
		}
	}

	class CameraAnimationMix : MonoBehaviour
	{
		public delegate void OnFinished();

		class Clip
		{
			private GameObject go;
			private UnityEngine.Animation ani;
			private AnimationState aniState;
			private Transform position;
			private Transform target;
			private Vector3 previousPos;
			private Vector3 previousForward;
			private float delay;

			public Clip(string resName)
			{
				var info = App.ResourceMgr.LoadRes(resName);
				go = GameObject.Instantiate(info) as GameObject;
				ani = go.GetComponent<UnityEngine.Animation>();
				var xforms = go.GetComponentsInChildren<Transform>();
				foreach (var x in xforms)
				{
					if (x.name.Contains("Target"))
					{
						target = x;
					}
					else
					{
						position = x;
					}
				}
			}

			public void Prepare()
			{
				aniState = ani["Take 001"];
				aniState.wrapMode = WrapMode.Once;
				aniState.time = 0;
				aniState.speed = 1f;
				ani.Play("Take 001");
				// Sample applies frame zero at once, so the baselines below come from the clip's
				// start and not from the previous frame.
				ani.Sample();
				previousPos = position.position;
				previousForward = Vector3.Normalize(target.position - previousPos);
				delay = 0;
			}

			public void Destroy()
			{
				if (null != go)
				{
					GameObject.Destroy(go);
					go = null;
				}
			}

			public void Pause(float delay)
			{
				aniState.speed = 0f;
				this.delay = delay;
			}

			/// <summary>
			/// Returns true while the clip still owns the camera. When play is false the clip
			/// freezes and keeps a delay of at least 4 seconds. Once play comes back, that delay
			/// counts down before speed returns to 1.
			/// </summary>
			public bool Update(bool play, Transform trans)
			{
				if (null != go)
				{
					if (play)
					{
						if (delay > 0)
						{
							delay -= Time.deltaTime;
						}
						else
						{
							aniState.speed = 1f;
						}
					}
					else
					{
						aniState.speed = 0f;
                        if (delay < 4)
                        {
                            delay = 4;
                        }
						return true;
					}

					if (ani.isPlaying)
					{
						// Only the change since the last frame is added, so the camera moves
						// relative to wherever it already was.
						trans.position += position.position - previousPos;

						var forward = Vector3.Normalize(target.position - position.position);
						trans.forward += (forward - previousForward);

						previousPos = position.position;
						previousForward = forward;
						return true;
					}
				}
				return false;
			}
		}

		private OnFinished onFinished;
		private Clip[] clips;
		private Clip activeClip;
		private int index;

		private void OnDestroy()
		{
			if (null != clips)
			{
				foreach (var clip in clips)
					clip.Destroy();
				clips = null;
			}
		}

		public void Initiate(string[] resNames)
		{
			if (clips != null)
			{
				return;
			}

			clips = new Clip[resNames.Length];
			for (int i = 0; i < clips.Length; i++)
			{
				clips[i] = new Clip(resNames[i]);
			}
		}

		/// <summary>
		/// Initiate must run first and leave at least one clip, because clips is indexed directly.
		/// Clips are taken in a circle: with three clips, the calls use 0, 1, 2, 0.
		/// </summary>
		public void Play(OnFinished onFinished = null)
		{
			this.onFinished = onFinished;
			activeClip = clips[index];
			activeClip.Prepare();
			++index;
			if (index > clips.Length - 1)
			{
				index = 0;
			}
		}

		public void Pause(float delay)
		{
			if (null != activeClip)
			{
				activeClip.Pause(delay);
			}
		}

		void Update()
		{
			if (null != activeClip)
			{
				// The clip advances only while no iTween component is on this object. Once Update
				// returns false, the clip is dropped and the callback fires once.
				if (!activeClip.Update(null == GetComponent<iTween>(), GetComponent<UnityEngine.Camera>().transform))
				{
					activeClip = null;
					if (null != onFinished)
						onFinished();
				}
			}
		}
	}
}
