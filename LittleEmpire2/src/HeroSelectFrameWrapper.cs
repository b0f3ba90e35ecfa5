/*
 * Syncs only its enabled flag with an XDataHeroSelectFrameWrapper on the same object in Awake;
 * without that component it is left unchanged.
 */
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using UnityEngine;
using view;

public class HeroSelectFrameWrapper : MonoBehaviour
{
	private void Awake()
	{
		XDataHeroSelectFrameWrapper component = base.GetComponent<XDataHeroSelectFrameWrapper>();
		if (component != null)
		{
			base.enabled = component.enabled;
		}
	}
}
