/*
 * Moves a warrior from one point to another over a set duration, either straight or along
 * MathUtil.Bezier2 through two control points, playing the run animation at double speed
 * meanwhile. StartMove detaches the object from its parent for the move. Update places it at from
 * on the first frame, then advances by CameraTransition.GetMoveTime. At the end it switches to
 * idle, reattaches the parent and disables itself.
 */
using LittleEmpire2.Base.Util;
using UnityEngine;

namespace Assets.Scripts.Battle
{
	class WarriorTransition : MonoBehaviour
	{
		private float duration;
		private float time;
		private Vector3 from;
		private Vector3 to;
		private Vector3 control0;
		private Vector3 control1;
		private bool bezier;
		private Transform parent;

		public Vector3 To
		{
			get { return to; }
		}

		public void StartMove(Vector3 from, Vector3 control0, Vector3 control1, Vector3 to, float duration, bool bezier = false)
		{
			enabled = true;
			this.from = from;
			this.control0 = control0;
			this.control1 = control1;
			this.to = to;
			this.duration = duration;
			this.bezier = bezier;

			time = 0;
			// With zero or negative duration, the run animation is skipped and the warrior snaps
			// to the target on the frame after the first.
			if (duration > 0)
			{
				var anim = gameObject.GetComponent<Animator>();
				if (anim != null)
				{
					anim.CrossFade("run", 0.02f);
					anim.speed = 2;
				}
			}

			parent = transform.parent;
			transform.parent = null;
		}

		private Vector3 GetPosition(float rate)
		{
			return bezier ? Lerp(rate) : from + (to - from) * rate;
		}

		private void Update()
		{
			var isFirstFrame = time <= 0;
			time += CameraTransition.GetMoveTime();

			if (isFirstFrame)
			{
				transform.position = from;
				SetForward(0, from);
				return;
			}

			float rate;
			if (duration <= 0)
			{
				rate = 1;
			}
			else
			{
				rate = time/duration;
				if (rate > 1)
				{
					rate = 1;
				}
			}

			var position = GetPosition(rate);
			transform.position = position;
			SetForward(rate, position);

			if (rate == 1)
			{
				var anim = gameObject.GetComponent<Animator>();
				if (anim != null)
				{
					anim.CrossFade("idle", 0.02f);
					anim.speed = 1;
				}
				transform.parent = parent;
				enabled = false;
			}
		}

		private void SetForward(float rate, Vector3 currentPosition)
		{
			// Facing follows the curve by looking 0.01 ahead in rate, flattened onto the ground
			// plane. Straight moves and the last 1% of the path keep the current facing.
			if (bezier && rate < 0.99f)
			{
				var next = GetPosition(rate + 0.01f);
				var forward = next - currentPosition;
				forward.y = 0;
				forward.Normalize();
				transform.forward = forward.normalized;
			}
		}

		private Vector3 Lerp(float t)
		{
			return MathUtil.Bezier2(from, control0, control1, to, t);
		}
	}
}
