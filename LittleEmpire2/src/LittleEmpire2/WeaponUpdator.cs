/*
 * Abstract base for weapon flight paths. Initiate stores the WeaponAction and runs the subclass's
 * InitiateInternal(false), and subclasses later read the weapon's progress and targets from it.
 * The static GetWeaponStartPosition computes the launch point from the skill's path type.
 */
using Assets.Scripts.GameLogic;
using VALRORIO;
using VALRORIO.Actions;
using log4net;
using UnityEngine;
namespace LittleEmpire2
{
	public abstract class WeaponUpdator
	{
		internal WeaponAction weapon;

		public abstract void InitiateInternal(bool isRestart);

		public abstract Vector3 UpdatePosition();

		public abstract Vector3 GetTargetPosition();

		public abstract Vector3 GetDirection();

		public void Initiate(WeaponAction weapon)
		{
			this.weapon = weapon;
			this.InitiateInternal(false);
		}

		public static Vector3 GetWeaponStartPosition(WeaponAction action, config.PBSkillConf skillConf)
		{
			// Path types 1, 2 and 4 use per-attack offsets indexed by AttackId. Index 0 is used
			// when there is no current spell or AttackId is past a list's end, so each list needs
			// at least one entry.
			if (1 == skillConf.pathType || 2 == skillConf.pathType || 4 == skillConf.pathType)
			{
				float targetX = action.Source.WorldX;
				float targetHeight;
				float targetZ = action.Source.WorldZ;
				int index;
				if (action.Source.CurrentSpell == null || action.Source.CurrentSpell.AttackId >= skillConf.weaponStartPositionZs.Count)
				{
					index = 0;
				}
				else
				{
					index = action.Source.CurrentSpell.AttackId;
				}
				float localPositionZ = skillConf.weaponStartPositionZs[index];
				int index2;
				if (action.Source.CurrentSpell == null || action.Source.CurrentSpell.AttackId >= skillConf.weaponStartPositionXs.Count)
				{
					index2 = 0;
				}
				else
				{
					index2 = action.Source.CurrentSpell.AttackId;
				}
				float localPositionX = skillConf.weaponStartPositionXs[index2];
				int index3;
				if (action.Source.CurrentSpell == null || action.Source.CurrentSpell.AttackId >= skillConf.weaponStartPositionYs.Count)
				{
					index3 = 0;
				}
				else
				{
					index3 = action.Source.CurrentSpell.AttackId;
				}
				float localPositionY = skillConf.weaponStartPositionYs[index3];
				LittleEmpire2.GameLogic.LogicObjs.LogicObj logicObj = App.Game.LogicSceneMgr.GetLogicObjectByWarrior(action.Source);
				if (null != logicObj && null != logicObj.Go)
				{
					// The Z-list value goes into local x and the X-list value into local z.
					// Example: Zs 0.3, Ys 0.8, Xs 0.1 give local (0.3, 0.8, 0.1), which is
					// transformed by the source's GameObject.
					Vector3 local_position = new Vector3(localPositionZ, localPositionY, localPositionX);
					Vector3 final_world_position = logicObj.Go.transform.TransformPoint(local_position);
					targetX = final_world_position.x;
					targetZ = final_world_position.z;
					targetHeight = final_world_position.y;
				}
				else
				{
					// Without a GameObject, the X offset is mirrored by facing. Example: WorldX
					// 10, offset 0.5, not facing left gives 9.5. The height is the raw Y offset.
					targetX += (action.Source.IsShowingLeft ? localPositionX : (-localPositionX));
					targetZ += localPositionZ;
					targetHeight = localPositionY;
				}
				return new Vector3(targetX, targetHeight, targetZ);
			}
			if (3 == skillConf.pathType)
			{
				// Path type 3 starts above the action's SourceWorldX and SourceWorldZ rather than
				// the source warrior's current position.
				return new Vector3(action.SourceWorldX, SkyFallWeapon.DefaultSkyFallHeight, action.SourceWorldZ);
			}
			// Any other path type starts at the world origin.
			return Vector3.zero;
		}
	}
}
