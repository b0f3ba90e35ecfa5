using UnityEngine;
using config;

namespace LittleEmpire2.SkillPlayer
{
	/// <summary>
	/// Shows one start effect of a skill on its showcase model, at the effect's offset and
	/// following the model. The effect and this player go when DestoryEffect is called, at the
	/// latest after two seconds, so a model holds a player only while its effect shows.
	/// </summary>
	public class StartEffectPlayer : MonoBehaviour
	{
		GameObject effect;

		public void Execute(PBSkillEffectDetailConf effectConf)
		{
			Object res = App.ResourceMgr.LoadRes(effectConf.startEffectName);
			if (res != null)
			{
				effect = Instantiate(res, transform) as GameObject;
				// The config's Z goes on local x and its X on local z, as the battle places it.
				effect.transform.localPosition = new Vector3(effectConf.startPositionZ, effectConf.startPositionY, effectConf.startPositionX);
			}
			Invoke("DestoryEffect", 2f);
		}

		public void DestoryEffect()
		{
			if (effect != null)
			{
				Destroy(effect);
				effect = null;
			}
			Destroy(this);
		}
	}
}
