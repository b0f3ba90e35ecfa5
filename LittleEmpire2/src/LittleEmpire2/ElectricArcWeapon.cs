/*
 * Moves an arc weapon in a straight line from a start point to its target, interpolating height
 * linearly as well. InitiateInternal sets the start and end points. On a restart, the previous end
 * becomes the new start, so successive hops chain from target to target. UpdatePosition
 * interpolates between the two points by weapon.Progress. GetTargetPosition returns the end point,
 * and GetDirection returns a fixed forward vector.
 */
using Assets.Scripts.GameLogic;
using UnityEngine;
namespace LittleEmpire2
{
	internal class ElectricArcWeapon: WeaponUpdator
	{
		private float startX = 0f;
		private float startZ = 0f;
		private float endX = 0f;
		private float endZ = 0f;
		private float speedY = 0f;
		private float endHeight = 0f;
		protected float heightDistance = 0f;
		private Vector3 oldPosition;
		protected float startHeight = 0.7f;
		private Vector3 currentDirection = Vector3.forward;
		public override void InitiateInternal(bool isRestart)
		{
			config.PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf(this.weapon.SpellConfig.type);
			// Without a skill config, every field keeps its previous value.
			if (conf != null)
			{
				if (isRestart)
				{
					// Chaining example: a previous end of (3, 1.2, 5) becomes this hop's start,
					// and the end is then re-read from the weapon's target.
					this.startHeight = this.endHeight;
					this.startX = this.endX;
					this.startZ = this.endZ;
					this.endX = this.weapon.TargetWorldX;
					// Against a wall, endZ takes startZ, which is set just above.
					if (this.weapon.FirstTarget != null && this.weapon.FirstTarget.IsWall)
					{
						this.endZ = this.startZ;
					}
					else
					{
						this.endZ = this.weapon.TargetWorldZ;
					}
				}
				else
				{
					Vector3 startPosition = WeaponUpdator.GetWeaponStartPosition(this.weapon, conf);
					this.startX = startPosition.x;
					this.startHeight = startPosition.y;
					this.startZ = startPosition.z;
					this.endX = this.weapon.TargetWorldX;
					// This is the same wall rule as the restart branch: the path keeps its start Z
					// and moves toward the wall only along X.
					if (this.weapon.FirstTarget != null && this.weapon.FirstTarget.IsWall)
					{
						this.endZ = this.startZ;
					}
					else
					{
						this.endZ = this.weapon.TargetWorldZ;
					}
				}
				// endHeight is set only when the warrior config, the logic object, component 203
				// as EffectComp and the bone transform all resolve. Otherwise it keeps its prior
				// value: 0 on a first init, or the old end height on a restart.
				if (this.weapon.FirstTarget != null)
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
								// hitBone 1 aims at the chest bone plus chestPositionY, and 2 aims
								// at the head bone plus headPositionY. Any other value aims at
								// ground level 0.
								switch (conf.hitBone)
								{
								case 1:
								{
									Transform hitBoneTransform = effectComp.GetBoneTransformByType(1);
									if (null != hitBoneTransform)
									{
										this.endHeight = hitBoneTransform.position.y + (float)warriorConfig.chestPositionY;
									}
									break;
								}
								case 2:
								{
									Transform hitBoneTransform = effectComp.GetBoneTransformByType(2);
									if (null != hitBoneTransform)
									{
										this.endHeight = hitBoneTransform.position.y + (float)warriorConfig.headPositionY;
									}
									break;
								}
								default:
									this.endHeight = 0f;
									break;
								}
							}
						}
					}
				}
				else
				{
					this.endHeight = 0f;
				}
			}
		}

		public override Vector3 UpdatePosition()
		{
			// Progress is not clamped here, so values outside 0..1 extrapolate past the endpoints.
			// Example: start (0, 0.7, 0), end (4, 1.5, 2) and percent 0.5 give (2, 1.1, 1).
			float percent = this.weapon.Progress;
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
			// currentDirection is private and never reassigned, so this always returns
			// Vector3.forward.
			return this.currentDirection;
		}
	}
}
