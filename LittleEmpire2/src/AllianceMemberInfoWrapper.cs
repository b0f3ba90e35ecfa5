/*
 * InitMemberInfo shows either the control panel or the agree button, never both. It sets the name
 * label from AllianceMemberInfoFrame.User when that is set.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;

public class AllianceMemberInfoWrapper : MonoBehaviour {
	public GameObject Name;
	public GameObject ControlPanel;
	public GameObject Agree;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}


	void InitMemberInfo(bool showPanel)
	{

		ShowControlPanel (showPanel);
		Agree.SetActive (!showPanel);

		if (AllianceMemberInfoFrame.User != null) {
			Name.GetComponent<UILabel>().text=AllianceMemberInfoFrame.User.name;		
		}

	}
	
	void ShowControlPanel(bool show)
	{
		NGUITools.SetActive (ControlPanel, show);
	}
}
