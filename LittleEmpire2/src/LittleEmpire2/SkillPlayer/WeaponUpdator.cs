using UnityEngine;
using config;

namespace LittleEmpire2.SkillPlayer
{
	/// <summary>
	/// Moves a weapon of the skill player from its thrower to its target: StartInternal takes the
	/// two objects and the skill's config, the subclass sets its speeds and duration, then
	/// InitiateInternal fixes the path, and UpdatePosition steps it by the time given, raising
	/// progress from 0 to 1.
	/// </summary>
	internal abstract class WeaponUpdator
	{
		protected GameObject weapon;
		protected GameObject target;
		protected PBSkillConf data;
		protected float speed;
		protected float duration = 1;
		protected float speedX;
		protected float speedZ;
		protected float progress;

		/// <summary>
		/// How far along the path the weapon is: 0 at the start, 1 or more once it has arrived.
		/// </summary>
		public float Progress
		{
			get { return progress; }
		}

		public virtual void StartInternal(GameObject _weapon, GameObject target, PBSkillConf _data)
		{
			this.weapon = _weapon;
			this.target = target;
			this.data = _data;
			this.progress = 0;
			InitiateInternal();
		}

		protected abstract void InitiateInternal();

		public abstract Vector3 UpdatePosition(float timeDelay);

		public abstract Vector3 GetTargetPosition();

		public abstract Vector3 GetDirection();

		protected static float Length(float x, float z)
		{
			return Mathf.Sqrt(x * x + z * z);
		}
	}
}
