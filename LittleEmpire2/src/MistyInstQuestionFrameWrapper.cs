/*
 * Shows a misty instance question with its answer options. There is an even chance that the
 * options are laid out in reverse order. InitUI sets reverse, and OnConfirm uses it to turn the
 * chosen toggle back into the server's option order. InitUI must therefore run before OnConfirm.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
public class MistyInstQuestionFrameWrapper : MonoBehaviour {


	public UILabel TitleLabel;
	public List<UIToggle> Toggles;
	public List<UILabel> Options;

	private bool reverse;
	// Use this for initialization
	void Start () {
		
	}
	
	public void InitUI()
	{
		PBViewMistyInstance viewMistyInst=App.Game.DataSysMgr.DataSysUser.ViewUser.mistyInstance;
		TitleLabel.text=MultilanguageMgr.GetMutiText(viewMistyInst.eventTitle);
		// Random.Range with int arguments excludes the upper bound, so it returns 0 or 1.
		reverse=UnityEngine.Random.Range(0,2)==0;
		for(int i=0;i<viewMistyInst.optText.Count;i++)
		{
			if(reverse){
				// Option i goes to label Options.Count-1-i; with three labels, option 0 appears on
				// the last label.
				Options[Options.Count-i-1].text=MultilanguageMgr.GetMutiText(viewMistyInst.optText[i]);
			}else{
				Options[i].text=MultilanguageMgr.GetMutiText(viewMistyInst.optText[i]);
			}
		}
	}

	public void OnCloseUI()
	{
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MistyInstQuestionFrame);
	}

	public void OnConfirm()
	{
		// Takes the selected toggle of toggle group 1.
		UIToggle toggle=UIToggle.GetActiveToggle(1);
		int index=Toggles.IndexOf(toggle);
		if(reverse)
		{
			// With three toggles, a reversed pick at index 0 maps back to option 2, which is sent
			// as 3.
			index=Toggles.Count-1-index;
		}
		HttpMistyInstSender.SendPBMistyInstancePassRewardInstanceMessage(index+1);
	}

	void Awake()
	{
		XDataMistyInstQuestionFrameWrapper wrapper = GetComponent<XDataMistyInstQuestionFrameWrapper>();
		if (null != wrapper)
		{
			enabled = wrapper.enabled;
			TitleLabel = wrapper.TitleLabel;
			Toggles = wrapper.Toggles;
			Options = wrapper.Options;
		}
	}
}
