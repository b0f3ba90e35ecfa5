/*
 * Shows one star level's attribute before and after a wash, with the washed config's name as the
 * heading.
 */
using UnityEngine;
using config;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

public class ArtifactWashCompleteItem : MonoBehaviour {
	public UILabel Starlevel;
	public UILabel AttName;
	public GameObject BeforeAtt;	//洗练前的属性
	public GameObject AfterAtt;		//洗练后的属性
	
	void Start(){
		
	}

	/// <summary>
	/// lv is zero-based and is inserted as lv + 1 into a localized format, so 0 shows level 1. From
	/// before, only its ability and value are used. Both values are cast to int, so any fraction is
	/// dropped.
	/// </summary>
	public void InitUI(int lv, PBArtifactStarAttributeConf before, PBArtifactStarAttributeConf after){
		Starlevel.text = string.Format(MultilanguageMgr.GetMutiText("text_989"), lv + 1);
		AttName.text = MultilanguageMgr.GetMutiText(after.nameId);	            //洗练后的属性名称
		BeforeAtt.GetComponent<AttributeItem>().InitItem(before.ability, (int)before.abilityValue);           //洗练前的属性
		AfterAtt.GetComponent<AttributeItem>().InitItem(after.ability, (int)after.abilityValue);              //洗练后的属性
	}
	
	#region Data Script Binding
	private void Awake(){
		XDataArtifactWashCompleteItem dataScript = GetComponent<XDataArtifactWashCompleteItem>();
		if (dataScript != null){
			this.enabled = dataScript.enabled;
			this.Starlevel = dataScript.Starlevel;
			this.AttName = dataScript.AttName;
			this.BeforeAtt = dataScript.BeforeAtt;
			this.AfterAtt = dataScript.AfterAtt;
		}
	}
	#endregion
}
