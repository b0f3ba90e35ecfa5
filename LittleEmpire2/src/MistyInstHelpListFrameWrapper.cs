/*
 * Fetches the misty instance help records from the server and shows them in an infinite list. The
 * callback stores res.invite in helps and then calls InitUI. InitUI reads helps, so
 * RequestHelpData has to complete before it, or helps is still unset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2;
using view;
using UnityEngine;
using rpc;
public class MistyInstHelpListFrameWrapper : MonoBehaviour {

	public GameObject ListObj;

	public GameObject NoHelp;

	private List<PBViewMistyFriendHelp> helps;
	
	void Start () {
	
	}
	
	public void RequestHelpData()
	{
		HttpMistyInstSender.SendPBMistyInviteRefreshMessage(res=>{
			helps=res.invite;
			InitUI();
		});
	}

	public void InitUI()
	{
		var array=generateDatas();
		NoHelp.SetActive(array.Count<=0);
		ListObj.GetComponent<InfiniteListPopulator>().InitTableView(array,0);
	}

	private ArrayList generateDatas()
	{
		var array=new ArrayList();
		// Each record becomes one list row, which is the form InitTableView takes.
		helps.ForEach(e=>array.Add(e));
		return array;
	}

	public void OnCloseUI(){
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MistyInstHelpListFrame);
	}

	void Awake()
	{
		XDataMistyInstHelpListFrameWrapper wrapper = GetComponent<XDataMistyInstHelpListFrameWrapper>();
		if (null != wrapper)
		{
			enabled = wrapper.enabled;
			ListObj = wrapper.ListObj;
			NoHelp = wrapper.NoHelp;
		}
	}
}
