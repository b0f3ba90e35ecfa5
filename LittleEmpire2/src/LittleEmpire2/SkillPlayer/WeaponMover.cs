/*
 * Two WeaponUpdator subclasses that time a skill weapon's flight. ElectricArcWeapon takes its
 * duration from weaponSpeed and caps it at 3 seconds. Its UpdatePosition only advances progress
 * and returns Vector3.zero. GravityWeapon flies in a parabola: the horizontal position is
 * interpolated from start to target, and the height follows constant gravity, with a vertical
 * speed solved so that the weapon lands at the target's height after exactly duration seconds.
 */
using UnityEngine;
using config ;

namespace LittleEmpire2.SkillPlayer
{
	internal class ElectricArcWeapon : WeaponUpdator
	{
		public override void StartInternal(GameObject _weapon, GameObject target, PBSkillConf _data)
		{

			// The duration comes from a fixed distance of 6 units along x. For example, a
			// weaponSpeed of 4 gives 6 / 4 = 1.5 s and speedX = 4. With a speed of 0 or less,
			// duration keeps whatever value it had.
			float distanceX = _weapon.transform.position.x - _weapon.transform.position.x;
			float distanceZ = _weapon.transform.position.x - _weapon.transform.position.x;
			distanceX = 6;
			distanceZ = 0;
			speed = _data.weaponSpeed;
			if (speed > 0)
			{
				duration = Length(distanceX, distanceZ) / speed;
			}

			if (duration > 3)
			{
				duration = 3;
			}

			speedX = distanceX / duration;
			speedZ = distanceZ / duration;

			startHeight = _weapon.transform.position.y;
			// Hit bones number as the battle's effect points: 1 chest, 2 head, 3 foot. Other values
			// leave endHeight at its previous value.
			if (_data.hitBone == 1)
			{
				endHeight = 0.5f;
			}
			else if (_data.hitBone == 2)
			{
				endHeight = 1f;
			}
			else if (_data.hitBone == 3)
			{
				endHeight = 0f;
			}

			// The base call comes last, after duration and the heights are set, because
			// InitiateInternal reads them.
			base.StartInternal(_weapon, target, _data);
		}

		protected override void InitiateInternal()
		{
			startX = weapon.transform.position.x;
			startZ = weapon.transform.position.z;
			endX = target.transform.position.x;
			endZ = target.transform.position.z;
		}

		protected float height = 0.5f;
		protected float startHeight = 0.7f;

		public override Vector3 UpdatePosition(float timeDelay)
		{
			t += timeDelay;
			this.progress = t / duration;
			return Vector3.zero;
		}

		private float startX;
		private float startZ;
		private float endX;
		private float endZ;

		private bool directionInited = false;

		private float t;

		private float endHeight;

		public override Vector3 GetTargetPosition()
		{
			return new Vector3(endX, endHeight, endZ);
		}

		public override Vector3 GetDirection()
		{
			return new Vector3(endX - startX, 0.0f, (endZ - startZ));
		}

	}

	internal class GravityWeapon : WeaponUpdator
	{
		public override void StartInternal(GameObject _weapon, GameObject target, PBSkillConf _data)
		{
			float distanceX = _weapon.transform.position.x - _weapon.transform.position.x;
			float distanceZ = _weapon.transform.position.x - _weapon.transform.position.x;
			distanceX = 6;
			distanceZ = 0;
			speed = _data.weaponSpeed;
			// The configured gravity is negated, so a positive value in the config pulls downward.
			// This overwrites the default of -5.
			gravity = -_data.gravity;
            if (speed > 0)
			{
				duration = Length(distanceX, distanceZ) / speed;
			}

			// The duration is clamped to between 0.2 and 3 seconds, which keeps the division in
			// InitiateInternal away from zero.
			if (duration < 0.2f)
			{
				duration = 0.2f;
			}
			else if (duration > 3)
			{
				duration = 3;
			}


			speedX = distanceX / duration;
			speedZ = distanceZ / duration;

			startHeight = _weapon.transform.position.y;

			endHeight = target.transform.position.y;

			base.StartInternal(_weapon, target, _data);
		}

		protected override void InitiateInternal()
		{
			startX = weapon.transform.position.x;
			startZ = weapon.transform.position.z;
			endX = target.transform.position.x;
			endZ = target.transform.position.z;

			float distanceXZ = Vector2.Distance(new Vector2(startX, startZ), new Vector2(endX, endZ));
			speedXZ = distanceXZ / duration;
			// This solves y(duration) = endHeight. For example, with startHeight 1, endHeight 0,
			// gravity -10 and duration 1, speedY = ((0 - 1) - 0.5 * -10 * 1) / 1 = 4, and y(1) = 1
			// + 4 - 5 = 0.
			speedY = ((endHeight - startHeight) - (0.5f * gravity * duration * duration)) / duration;
			oldPosition = new Vector3(startX, startHeight, startZ);
			t = 0;
			progress = 0;
		}

		public override Vector3 UpdatePosition(float timeDelay)
		{


			t += timeDelay;
			progress = t / duration;
			
			// Vector2.Lerp clamps progress to 1, so after the duration ends x and z stay at the
			// target while y keeps following the parabola.
			Vector2 estart = Vector2.Lerp( new Vector2(startX, startZ), new Vector2(endX, endZ), progress );
			float x = estart.x;
			float z = estart.y;
			float y = startHeight + (speedY * t) + (0.5f * gravity * t * t);

			Vector3 newPosition = new Vector3(x, y, z);
			// The direction is the movement over the last update, and it becomes zero if timeDelay
			// is 0.
			currentDirection = newPosition - oldPosition;
			
			oldPosition = newPosition;

			return newPosition;
		}

		public bool IsHitTarget()
		{
			return (t > duration);
		}

		private float startX;
		private float startZ;
		private float endX;
		private float endZ;
		private float speedXZ;

		private float speedY;
		private float gravity = -5;
		protected float startHeight = 0.7f;
		private Vector3 oldPosition;
		private Vector3 currentDirection = Vector3.forward;

		private float endHeight;

		private float t;

		public override Vector3 GetTargetPosition()
		{
			return new Vector3(endX, startHeight, endZ);
		}

		public override Vector3 GetDirection()
		{
			return currentDirection;
		}

	}
}
