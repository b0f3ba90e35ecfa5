/*
 * Shows one automatic wash option for an artifact suit. InitiateByData fills the labels from the
 * suit's star-attribute config, OnConfirm hands the whole option to the wash confirm frame, and
 * OnTipClick hands its suit and artifact to the enhance info frame before opening it.
 */
using UnityEngine;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using view;

public class ArtifactWashAutoItemData{
	public int Index;
	public int SuitIndex;
	public int CostMojo;
    public PBViewHeroArtifact Artifact;
    public ArtifactWashAutoItemData(int idx, int suit, int cost, PBViewHeroArtifact artid){
		Index = idx;
		SuitIndex = suit;
		CostMojo = cost;
        Artifact = artid;
	}
}

public class ArtifactWashAutoItem : MonoBehaviour {	
	public UILabel AttName;
	public UILabel AttDesc;
	public UILabel CostMojo;
	
	ArtifactWashAutoItemData itemData;
	
	void Start(){
		
	}
	
	public void InitiateByData(object data){
		// A data object of another type leaves itemData null and the labels unchanged.
		itemData = data as ArtifactWashAutoItemData;
		if (itemData != null){	        									
            // Assumes a config exists for SuitIndex; its name and suit description keys are shown
            // through localization.
            PBArtifactStarAttributeConf washConf = App.Game.ConfigureMgr.GetArtifactStarAttrBySuit(itemData.SuitIndex);
			AttName.text = MultilanguageMgr.GetMutiText(washConf.nameId);
			AttDesc.text = MultilanguageMgr.GetMutiText(washConf.suitDes);
			CostMojo.text = itemData.CostMojo.ToString();
		}
	}
	
	public void OnConfirm(){        
        // The frame's input is assigned before the frame is activated by id.
        ArtifactWashConfirmFrame.Instance.Artifact = itemData;
        App.Game.GUIFrameMgr.Active(159);
	} 
	
	public void OnTipClick(){
		ArtifactEnhanceInfoFrame.Instance.SuitIndex = itemData.SuitIndex;
		ArtifactEnhanceInfoFrame.Instance.Artifact = itemData.Artifact;
		App.Game.GUIFrameMgr.Active(145);        
	}

	#region Data Script Binding
	private void Awake(){
		XDataArtifactWashAutoItem dataScript = GetComponent<XDataArtifactWashAutoItem>();
		if (dataScript != null){
			this.enabled = dataScript.enabled;
			this.AttName = dataScript.AttName;
			this.AttDesc = dataScript.AttDesc;
			this.CostMojo = dataScript.CostMojo;
		}
	}
	#endregion
}
