/*
 * Drops a weapon from above onto its target. The start comes from GetWeaponStartPosition, which
 * for path type 3 is above the source at DefaultSkyFallHeight. X and Z move linearly to the target
 * while height falls linearly to zero. isRestart is ignored, so every init recomputes from the
 * source.
 */
using Assets.Scripts.GameLogic;
using UnityEngine;
namespace LittleEmpire2
{
	internal class SkyFallWeapon: WeaponUpdator
	{
		public static float DefaultSkyFallHeight = 5f;
		private float startX = 0f;
		private float startZ = 0f;
		private float endX = 0f;
		private float endZ = 0f;
		private float startHeight = 0f;
		private bool directionInited = false;
		public override void InitiateInternal(bool isRestart)
		{
			this.endX = this.weapon.TargetWorldX;
			this.endZ = this.weapon.TargetWorldZ;
			config.PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf(this.weapon.SpellConfig.type);
			Vector3 startPosition = WeaponUpdator.GetWeaponStartPosition(this.weapon, conf);
			this.startX = startPosition.x;
			this.startHeight = startPosition.y;
			this.startZ = startPosition.z;
		}

		public override Vector3 UpdatePosition()
		{
			float percent = this.weapon.Progress;
			float deltX = this.startX + percent * (this.endX - this.startX);
			float deltZ = this.startZ + percent * (this.endZ - this.startZ);
			// Example: startHeight 5 and percent 0.4 give a height of 3, reaching 0 at progress 1.
			float deltHeight = this.startHeight * (1f - percent);
			return new Vector3(deltX, deltHeight, deltZ);
		}

		public override Vector3 GetTargetPosition()
		{
			// The result is the offset from the start to the ground target, not a world point.
			return new Vector3(this.endX, 0f, this.endZ) - new Vector3(this.startX, this.startHeight, this.startZ);
		}

		public override Vector3 GetDirection()
		{
			return new Vector3(this.endX - this.startX, 0f, this.endZ - this.startZ);
		}
	}
}
