/*
 * A selectable star-attribute row. Its data object carries the attribute plus a Selected flag.
 * InitiateByData draws the attribute through the sibling ArtifactStarAttribute and restores the
 * selection from the flag. Select keeps the marker and the flag in step.
 */
using UnityEngine;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;

public class ArtifactWashStarAttItemData{
	public ArtifactStarAttributeData Data;
	public bool Selected;
	
	public ArtifactWashStarAttItemData(PBArtifactStarAttributeConf conf, int idex, bool showSpecial)
	{
		Data = new ArtifactStarAttributeData(conf, idex, showSpecial);
	}
}

public class ArtifactWashStarAttItem : MonoBehaviour {	
    public GameObject SelectObj;
    
	ArtifactWashStarAttItemData Data;
	
	// Use this for initialization
	void Start (){
        
	}
	public void InitiateByData(object data){
		ArtifactWashStarAttItemData itemData = data as ArtifactWashStarAttItemData;
		// Stored even when the cast fails, so Data can become null.
		Data = itemData;		
		if (itemData != null){
            GetComponent<ArtifactStarAttribute>().InitData(itemData.Data.AttrConf, itemData.Data.StarLevel, itemData.Data.ShowSpecial);
			Select(itemData.Selected);
		}
	}

	/// <summary>
	/// Writes the flag back into the data object, so the selection comes back whenever the same
	/// data is bound again. It needs a prior InitiateByData with matching data.
	/// </summary>
	public void Select(bool flag){
		if (flag){
            SelectObj.SetActive(true);
			Data.Selected = true;
		}
		else {
            SelectObj.SetActive(false);
            Data.Selected = false;
		}
	}

    #region Data Script Binding
    private void Awake(){
        XDataArtifactWashStarAttItem dataScript = GetComponent<XDataArtifactWashStarAttItem>();
        if (dataScript != null){
            this.enabled = dataScript.enabled;
            this.SelectObj = dataScript.SelectObj;
        }
    }
    #endregion
}
