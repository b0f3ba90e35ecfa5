using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using VALRORIO;
using VALRORIO.Data;

namespace LittleEmpire2.GameLogic
{
	/// <summary>
	/// Loads the models of both armies' warriors ahead of a battle, one a frame on App.Main, so that
	/// they are at hand when the battle spawns them.
	/// </summary>
	public static class BattlePrewarm
	{
		private static Coroutine running;

		public static void Prewarm(ArmyInfo left, ArmyInfo right)
		{
			StopPrewarm();
			running = App.Main.StartCoroutine(Load(new ArmyInfo[] { left, right }));
		}

		public static void StopPrewarm()
		{
			if (running != null)
			{
				App.Main.StopCoroutine(running);
				running = null;
			}
		}

		private static IEnumerator Load(ArmyInfo[] armies)
		{
			HashSet<string> loaded = new HashSet<string>();
			foreach (ArmyInfo army in armies)
			{
				if (army == null)
				{
					continue;
				}
				foreach (WarriorInfo warrior in army.AllWarriors)
				{
					config.PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(warrior.Type);
					if (conf != null && loaded.Add(conf.model))
					{
						App.ResourceMgr.LoadRes(conf.model);
						yield return null;
					}
				}
			}
			running = null;
		}
	}
}
