/*
 * Pairs two star-attribute states, before and after. Each one is drawn by its own
 * ArtifactStarAttribute through InitData, so both halves share that component's row and height
 * logic.
 */
using UnityEngine;
using config;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

public class ArtifactWashConfirmItemData {
	public ArtifactStarAttributeData Before;
	public ArtifactStarAttributeData After;
	
	public ArtifactWashConfirmItemData(ArtifactStarAttributeData be, ArtifactStarAttributeData af)
	{
		Before = be;
		After = af;
	}	
}

public class ArtifactWashConfirmItem : MonoBehaviour {
	public GameObject AttrBefore;
	public GameObject AttrAfter;
	
	void Start(){
		
	}

	public void InitiateByData(object data)
	{
		// Objects of another type are ignored. Before and After must both be set, and each target
		// object needs an ArtifactStarAttribute component.
		ArtifactWashConfirmItemData itemData = data as ArtifactWashConfirmItemData;
		if (itemData != null){
			AttrBefore.GetComponent<ArtifactStarAttribute>().InitData(itemData.Before.AttrConf, itemData.Before.StarLevel, itemData.Before.ShowSpecial);
			AttrAfter.GetComponent<ArtifactStarAttribute>().InitData(itemData.After.AttrConf, itemData.After.StarLevel, itemData.After.ShowSpecial);
		}
	}
	
	#region Data Script Binding
	private void Awake(){
		XDataArtifactWashConfirmItem dataScript = GetComponent<XDataArtifactWashConfirmItem>();
		if (dataScript != null){
			this.enabled = dataScript.enabled;
			this.AttrBefore = dataScript.AttrBefore;
			this.AttrAfter = dataScript.AttrAfter;
		}
	}
	#endregion
}
