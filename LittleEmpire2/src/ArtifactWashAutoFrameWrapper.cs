/*
 * Backs an auto-wash panel for one artifact. RefreshUI turns the artifact's star attributes into
 * list rows and shows the configured mojo cost, flagging when the player cannot pay it.
 * OnRefreshClick either hands off to the shop's insufficient-mojo handling or sends a re-roll
 * request and redraws on success.
 */
using UnityEngine;
using ProtoBuf;
using System.Collections;
using System;
using LittleEmpire2;
using view;
using rpc;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.InfiniteList;

public class ArtifactWashAutoFrameWrapper : MonoBehaviour {
	public UILabel MojoNum;
	public GameObject AttrList;

	private long artifactId;
	private bool noMojo = false;

	void Awake()
	{
		XDataArtifactWashAutoFrameWrapper xData = this.GetComponent<XDataArtifactWashAutoFrameWrapper>();
		if (xData != null)
		{
			this.enabled = xData.enabled;
			this.MojoNum = xData.MojoNum;
			this.AttrList = xData.AttrList;			
		}
	}

	void Start () {
	
	}

	public void RefreshUI(long artid)
	{
		noMojo = false;
		artifactId = artid;
		PBViewHeroArtifact artifact = App.Game.DataSysMgr.DataSysUser.GetArtifactByID(artifactId);

		ArrayList datalist = new ArrayList();
		// The list is flat, with ids at even indexes and values at odd ones: [5,120,7,30] gives
		// row 0 (5,120) and row 1 (7,30).
		for(int i=0; i < artifact.batStarAttribute.Count; i+=2)
		{
			int attrid = artifact.batStarAttribute[i];
			int attrval = artifact.batStarAttribute[i+1];
			datalist.Add(new ArtifactWashAutoItemData(i/2, attrid, attrval, artifact));
		}

		AttrList.GetComponent<InfiniteListPopulator>().InitTableView(datalist,0);

		int keynum = App.Game.ConfigureMgr.Cfg.globalConf.upgradeRefresh;
		MojoNum.text = keynum.ToString();
		DataSysUser user = App.Game.DataSysMgr.DataSysUser;
		// noMojo was reset at the top, and the label turns red only when mojo is strictly below
		// the cost.
		if (user.ViewUser.mojo < keynum)
		{
			MojoNum.color = Color.red;
			noMojo = true;
		}
	}

	public void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactWashAutoFrame, false);
	}

	public void OnRefreshClick ()
	{
		if (noMojo)
		{	
			ShopFrame.Instance.DealInsufficientMojo();
			return;
		}

		// On success, stores the id on the frame and redraws the panel with the new attributes.
		HttpArtifactSender.SendPBArtifactStarAttrRandomMessage (artifactId, 2, 0, false, 
		                                                       (PBBaseMessage req, PBBaseMessage res) => {
			PBArtifactStarAttrRandomMessage retuurnMessage = res.artifactStarAttrRandom;
			if (retuurnMessage.commonResponse.success)
			{
				ArtifactWashAutoFrame.Instance.ArtifactId = artifactId;
				RefreshUI(artifactId);
			}
		});
	}

	public void OnTipClick()
	{
		string info = MultilanguageMgr.GetMutiText("text_2328").Replace("\\n", "\n");
		DescriptionDialogFrame.Instance.ShowDescriptionDialog(info, string.Empty);
	}
}
