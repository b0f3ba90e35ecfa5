using UnityEngine;
using config;

namespace LittleEmpire2.SkillPlayer
{
	/// <summary>
	/// Shows a skill's hit on its model: the hit effect at the chest point of the model's warrior
	/// config, moved hitEffectOffset forward, gone after two seconds. A model without a warrior
	/// config takes it at its root.
	/// </summary>
	public class HitEffectPlayer : MonoBehaviour
	{
		public void Play(PBSkillConf skill)
		{
			Object res = string.IsNullOrEmpty(skill.hitEffect) ? null : App.ResourceMgr.LoadRes(skill.hitEffect);
			if (res == null)
			{
				return;
			}
			WarriorComp warrior = GetComponent<WarriorComp>();
			Vector3 point = new Vector3(0f, 0f, skill.hitEffectOffset);
			if (warrior != null && warrior.conf != null)
			{
				point = new Vector3(warrior.conf.chestPositionX, warrior.conf.chestPositionY, warrior.conf.chestPositionZ + skill.hitEffectOffset);
			}
			GameObject effect = Instantiate(res, transform.TransformPoint(point), Quaternion.identity) as GameObject;
			effect.AddComponent<Deleter>().DelayTime = 2f;
		}
	}
}
