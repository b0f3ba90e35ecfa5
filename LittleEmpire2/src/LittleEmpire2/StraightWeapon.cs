/*
 * Moves a projectile in a straight line from its start point to the target, interpolating X, Z and
 * height by the weapon's Progress. InitiateInternal takes the start from the weapon start
 * position, or from the previous end on restart. It picks the end height from a wall, a chest or
 * head bone, or the start height, then reads the target's X and Z. UpdatePosition rereads X and Z
 * every frame to follow a moving target, while the end height stays as set at initiation.
 */
using Assets.Scripts.GameLogic;
using UnityEngine;
namespace LittleEmpire2
{
	internal class StraightWeapon: WeaponUpdator
	{
		private float startX = 0f;
		private float startZ = 0f;
		private float endX = 0f;
		private float endZ = 0f;
		private float endHeight = 0f;
		private bool directionInited = false;
		protected float startHeight = 0.5f;
		public override void InitiateInternal(bool isRestart)
		{
			config.PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf(this.weapon.SpellConfig.type);
			// With no skill config, the start and both heights keep their earlier values, and only
			// the end X and Z are refreshed below.
			if (conf != null)
			{
				if (isRestart)
				{
					// A restart continues from the previous end. With no bone match, or no target,
					// the flight stays level at startHeight.
					this.startHeight = this.endHeight;
					// endX and endZ hold the target as last read, either by UpdatePosition or by a
					// previous InitiateInternal.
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
				if (this.weapon.FirstTarget != null)
				{
					if (this.weapon.FirstTarget.IsWall)
					{
						// Wall hits use a fixed height of 0.5.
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
									// If the bone transform is missing, endHeight keeps its
									// earlier value, which is 0 before anything has set it.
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
										this.endHeight = this.startHeight;
									}
								}
							}
						}
					}
				}
				else
				{
					this.endHeight = this.startHeight;
				}
			}
			// This runs after startZ is set because a wall target copies startZ into endZ.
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
			// The end point is refreshed each frame, and Progress is clamped so the weapon stops
			// at the target.
			this.UpdateWeaponEndPos();
			float percent = this.weapon.Progress;
			if (percent > 1f)
			{
				percent = 1f;
			}
			else if (percent < 0f)
			{
				percent = 0f;
			}
			// For example, startX 0, endX 10 and Progress 0.3 give deltX 3, and heights 0.5 and
			// 1.5 give a height of 0.8.
			float deltX = this.startX + percent * (this.endX - this.startX);
			float deltZ = this.startZ + percent * (this.endZ - this.startZ);
			float deltHeight = this.startHeight + percent * (this.endHeight - this.startHeight);
			return new Vector3(deltX, deltHeight, deltZ);
		}

		public override Vector3 GetTargetPosition()
		{
			return new Vector3(this.endX, this.endHeight, this.endZ);
		}

		public override Vector3 GetDirection()
		{
			// The vector is not normalized, and its length is the distance from the start to the
			// end as last refreshed.
			return new Vector3(this.endX - this.startX, this.endHeight - this.startHeight, this.endZ - this.startZ);
		}
	}
}
