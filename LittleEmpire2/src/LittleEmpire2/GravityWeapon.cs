/*
 * Moves a weapon along a ballistic arc. X and Z interpolate from start to target, while height
 * follows y = startHeight + speedY·t + ½·gravity·t². speedY is chosen so the height reaches
 * endHeight at t = duration. InitiateInternal sets gravity, start point, duration and end height,
 * then reads the target. UpdatePosition re-reads the target on every call, so a moving target is
 * followed horizontally. It also records the step between successive positions as the direction.
 */
using Assets.Scripts.GameLogic;
using UnityEngine;
namespace LittleEmpire2
{
	internal class GravityWeapon: WeaponUpdator
	{
		private float startX = 0f;
		private float startZ = 0f;
		private float endX = 0f;
		private float endZ = 0f;
		private float speedXZ = 0f;
		private float speedY = 0f;
		private float duration = 0f;
		private float endHeight = 0f;
		private float gravity = -5f;
		protected float heightDistance = 0f;
		private Vector3 oldPosition;
		protected float startHeight = 0.7f;
		private Vector3 currentDirection = Vector3.forward;
		public override void InitiateInternal(bool isRestart)
		{
			config.PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf(this.weapon.SpellConfig.type);
			if (conf != null)
			{
				// The config value is negated to point down. Without a config, the field default
				// of -5 remains.
				this.gravity = -conf.gravity;
				if (isRestart)
				{
					// On a restart, the previous end height and end X/Z become the new start,
					// chaining hops.
					this.startHeight = this.endHeight;
					this.startX = this.endX;
					this.startZ = this.endZ;
				}
				else
				{
					Vector3 startPosition = WeaponUpdator.GetWeaponStartPosition(this.weapon, conf);
					this.startX = startPosition.x;
					this.startHeight = startPosition.y;
					this.startZ = startPosition.z;
				}
				this.duration = this.weapon.Duration;
				// endX and endZ still hold their values from before this call here, because
				// UpdateWeaponEndPos runs only at the end of InitiateInternal.
				float distance = Vector2.Distance(new Vector2(this.startX, this.startZ), new Vector2(this.endX, this.endZ));
				this.speedXZ = distance / this.duration;
				if (this.weapon.FirstTarget != null)
				{
					if (this.weapon.FirstTarget.IsWall)
					{
						// Wall targets get a fixed end height of 0.5.
						this.endHeight = 0.5f;
					}
					else
					{
						config.PBWarriorItemConf warriorConfig = App.Game.ConfigureMgr.GetWarriorConf(this.weapon.FirstTarget.Config.type);
						if (warriorConfig != null)
						{
							LittleEmpire2.GameLogic.LogicObjs.LogicObj warriorLogObj = App.Game.LogicSceneMgr.GetLogicObjectByWarrior(this.weapon.FirstTarget);
							if (null != warriorLogObj)
							{
								LittleEmpire2.GameLogic.LogicObjs.EffectComp effectComp = warriorLogObj.GetComp(203) as LittleEmpire2.GameLogic.LogicObjs.EffectComp;
								if (null != effectComp)
								{
									// The chest and head options add the warrior config offset to
									// the bone's world height. If any lookup fails, endHeight
									// keeps its previous value.
									if (conf.hitBone == 1)
									{
										Transform hitBoneTransform = effectComp.GetBoneTransformByType(1);
										if (null != hitBoneTransform)
										{
											this.endHeight = hitBoneTransform.position.y + (float)warriorConfig.chestPositionY;
										}
									}
									else if (conf.hitBone == 2)
									{
										Transform hitBoneTransform = effectComp.GetBoneTransformByType(2);
										if (null != hitBoneTransform)
										{
											this.endHeight = hitBoneTransform.position.y + (float)warriorConfig.headPositionY;
										}
									}
									else
									{
										this.endHeight = 0f;
									}
								}
							}
						}
					}
				}
				else
				{
					this.endHeight = 0f;
				}
				if (this.duration == 0f)
				{
					// With zero duration, time is always 0 in UpdatePosition, so the height stays
					// at startHeight.
					this.speedY = 0f;
				}
				else
				{
					// Example: startHeight 0.7, endHeight 1.2, gravity -5 and duration 1 give
					// speedY = (0.5 + 2.5) / 1 = 3. At t = 1 the height is 0.7 + 3 − 2.5 = 1.2.
					this.speedY = (this.endHeight - this.startHeight - 0.5f * this.gravity * this.duration * this.duration) / this.duration;
				}
				// Resetting oldPosition makes the first direction measure from the launch point.
				this.oldPosition = new Vector3(this.startX, this.startHeight, this.startZ);
			}
			// This runs even without a skill config, so the end point always tracks the weapon's
			// current target.
			this.UpdateWeaponEndPos();
		}

		private void UpdateWeaponEndPos()
		{
			this.endX = this.weapon.TargetWorldX;
			if (this.weapon.FirstTarget != null && this.weapon.FirstTarget.IsWall)
			{
				this.endZ = this.startZ;
			}
			else
			{
				this.endZ = this.weapon.TargetWorldZ;
			}
		}

		public override Vector3 UpdatePosition()
		{
			this.UpdateWeaponEndPos();
			float percent = this.weapon.Progress;
			// Clamping keeps the weapon from overshooting the target or rising above the arc's
			// start.
			if (percent > 1f)
			{
				percent = 1f;
			}
			else if (percent < 0f)
			{
				percent = 0f;
			}
			float time = this.duration * percent;
			Vector2 result = Vector2.Lerp(new Vector2(this.startX, this.startZ), new Vector2(this.endX, this.endZ), percent);
			float deltX = result.x;
			float deltZ = result.y;
			float deltY = this.startHeight + this.speedY * time + 0.5f * this.gravity * time * time;
			Vector3 newPosition = new Vector3(deltX, deltY, deltZ);
			// The direction is the step since the last call. It is a zero vector when progress has
			// not changed, as on a first call at progress 0.
			this.currentDirection = newPosition - this.oldPosition;
			this.oldPosition = newPosition;
			return newPosition;
		}

		public override Vector3 GetTargetPosition()
		{
			// The result uses the current end X/Z, with startHeight as its height.
			return new Vector3(this.endX, this.startHeight, this.endZ);
		}

		public override Vector3 GetDirection()
		{
			return this.currentDirection;
		}
	}
}
