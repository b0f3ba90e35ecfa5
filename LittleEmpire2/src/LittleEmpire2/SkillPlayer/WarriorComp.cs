using UnityEngine;
using config;

namespace LittleEmpire2.SkillPlayer
{
	/// <summary>
	/// The warrior of a showcase model: its gid and config, whose chest point the hit effects
	/// take, and its stand animation.
	/// </summary>
	public class WarriorComp : MonoBehaviour
	{
		public int gid;

		public PBWarriorItemConf conf;

		public void PlayStand()
		{
			Animator animator = GetComponent<Animator>();
			if (animator != null)
			{
				animator.Play("idle");
			}
		}
	}
}
