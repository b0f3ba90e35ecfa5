/*
 * Copies only the enabled flag from a sibling XDataTowerChestPreviewUIFrameWrapper in Awake, when
 * one is present.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;


public class TowerChestPreviewUIFrameWrapper : MonoBehaviour
{
	
	private void Awake()
	{
		XDataTowerChestPreviewUIFrameWrapper component = base.GetComponent<XDataTowerChestPreviewUIFrameWrapper>();
		if (component != null)
		{
			this.enabled = component.enabled;
		}
	}
}
