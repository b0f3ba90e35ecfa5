/*
 * Relays a click on a gem button as a ClickOnGem message that carries its Index.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI;

using config;
using LittleEmpire2.GameLogic.UI.Extension;
using view;
using LittleEmpire2;

#region Anchor Annotations
public class GemUnloadButton : MonoBehaviour {
    public int Index;
    
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}
    void OnClick()
    {
        // SendMessageUpwards calls ClickOnGem on every MonoBehaviour of this object and of its
        // ancestors that defines it.
        SendMessageUpwards("ClickOnGem", Index);
    }

	#region Data Script Binding
	private void Awake(){
		XDataGemUnloadButton dataScript = GetComponent<XDataGemUnloadButton>();
		if (dataScript != null){
			this.enabled = dataScript.enabled;
			this.Index = dataScript.Index;
		}
	}
	#endregion
}
#endregion
