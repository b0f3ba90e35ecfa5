using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using config;

namespace LittleEmpire2.SkillPlayer
{
	/// <summary>
	/// Plays a skill on a showcase model: the skill's first animation, then at each attack time a
	/// weapon from the weapon start point to the target, or a hit at once when the skill has no
	/// fly effect. The target's HitEffectPlayer shows each hit.
	/// </summary>
	public class SkillPlayer : MonoBehaviour
	{
		/// <summary>
		/// The electric arc's path type, as WeaponComp.WeaponFlyPathType numbers it; the other
		/// paths fly as an arc that the skill's gravity bends.
		/// </summary>
		const int ElectricArcPath = 4;

		PBSkillConf skill;

		GameObject target;

		/// <summary>
		/// With loop the skill plays again once its last attack is over.
		/// </summary>
		public void StartSkill(PBSkillConf skill, GameObject target, bool loop)
		{
			StopAllCoroutines();
			this.skill = skill;
			this.target = target;
			target.SetActive(true);
			StartCoroutine(Play(loop));
		}

		IEnumerator Play(bool loop)
		{
			do
			{
				Animator animator = GetComponent<Animator>();
				if (animator != null && skill.animations.Count > 0)
				{
					animator.Play(skill.animations[0]);
				}
				// Attack times count from the start of the skill.
				float time = 0f;
				for (int i = 0; i < skill.attackDoTimes.Count; i++)
				{
					yield return new WaitForSeconds(skill.attackDoTimes[i] - time);
					time = skill.attackDoTimes[i];
					Launch(i);
				}
				// The skill ends with its last attack's total time; each round takes a frame at least.
				float end = skill.attackTotalTimes.Count > 0 ? skill.attackTotalTimes[skill.attackTotalTimes.Count - 1] : time;
				yield return new WaitForSeconds(end - time);
			}
			while (loop);
		}

		void Launch(int attack)
		{
			Object res = string.IsNullOrEmpty(skill.flyEffect) ? null : App.ResourceMgr.LoadRes(skill.flyEffect);
			if (res == null)
			{
				Hit();
				return;
			}
			// The config's Z goes on local x and its X on local z, as the battle places it.
			Vector3 start = new Vector3(StartOffset(skill.weaponStartPositionZs, attack), StartOffset(skill.weaponStartPositionYs, attack), StartOffset(skill.weaponStartPositionXs, attack));
			GameObject weapon = Instantiate(res, transform.TransformPoint(start), Quaternion.identity) as GameObject;
			bool electric = skill.pathType == ElectricArcPath;
			WeaponUpdator mover = electric ? (WeaponUpdator)new ElectricArcWeapon() : new GravityWeapon();
			mover.StartInternal(weapon, target, skill);
			if (electric)
			{
				ElectricArcPlayerForSkillShow arc = weapon.GetComponent<ElectricArcPlayerForSkillShow>();
				if (arc != null)
				{
					arc.LaunchElectricArc(target.transform.position);
				}
			}
			StartCoroutine(Fly(weapon, mover, !electric));
		}

		/// <summary>
		/// An attack past the end of a list takes its first entry, and an empty list gives 0.
		/// </summary>
		static float StartOffset(List<int> offsets, int attack)
		{
			return offsets.Count == 0 ? 0f : offsets[attack < offsets.Count ? attack : 0];
		}

		/// <summary>
		/// An electric arc stays where it was launched; other weapons follow their path. The hit
		/// comes when the path is done.
		/// </summary>
		IEnumerator Fly(GameObject weapon, WeaponUpdator mover, bool moves)
		{
			while (mover.Progress < 1f)
			{
				yield return null;
				Vector3 position = mover.UpdatePosition(Time.deltaTime);
				if (moves && weapon != null)
				{
					weapon.transform.position = position;
					weapon.transform.LookAt(position + mover.GetDirection());
				}
			}
			Destroy(weapon);
			Hit();
		}

		void Hit()
		{
			HitEffectPlayer hitEffect = target.GetComponent<HitEffectPlayer>();
			if (hitEffect != null)
			{
				hitEffect.Play(skill);
			}
		}
	}
}
