/*
 * Builds a pick list of crusade buffs from a flat config list of skill id/level pairs and lets the
 * player choose one. The choice is mirrored into a top preview item, a description label and the
 * user's crusade view data. InitUI spawns one item per pair under GridObj and wires each item to
 * OnBuffClick through a CrusadeBuff extra. It then applies the starting choice. OnBuffClick keeps
 * SelBuff as the single highlighted item, and CloseUI hides the frame and runs the frame's OnClose
 * callback once.
 */
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Conf.Extension;

public class CrusadeBuffSelectFrameWrapper : MonoBehaviour
{
	public GameObject BuffObj;
	public UILabel BuffDesc;
	public GameObject GridObj;
	/// <summary>
	/// Holds the highlighted item. During InitUI it holds the preselected entry, and each click
	/// replaces it.
	/// </summary>
	private SkillItem SelBuff = null;
	/// <summary>
	/// This is the SkillItem on the BuffObj template itself, fetched on first use. It displays
	/// whichever buff is selected.
	/// </summary>
	private SkillItem TopBuff = null;
	
	void Start()
	{
	}
	
	
	public void InitUI()
	{
		int buff = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.crusade.buffSkill;
		// journeySkills is read as consecutive pairs: the even index is a skill gid and the next
		// value is its level. For [a, 3, b, 5] the loop runs at i=0 and i=2 and creates two items
		// with levels 3 and 5, so the list must hold an even count.
		System.Collections.Generic.List<int> list = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.journeySkills;
		for (int i = 0; i < list.Count; i += 2)
		{
			int gid = list[i];
			config.PBSkillConf skill = LittleEmpire2.App.Game.ConfigureMgr.GetSkillConf(gid);
			GameObject newBuff = NGUITools.AddChild(GridObj, BuffObj);
			SkillItem item = newBuff.GetComponent<SkillItem>();
			CrusadeBuff buffdata = new CrusadeBuff();
			buffdata.OnClick = OnBuffClick;
			item.SetExtra(buffdata);
			item.InitItem(new SkillItemData(gid, false, list[i + 1]));
			// The first entry is the default, and a later entry whose gid equals the stored
			// buffSkill replaces it. If no gid matches, the first entry stays selected.
			if (i == 0 || (buff == gid))
				SelBuff = item;
		}
		// Routing the starting choice through OnBuffClick highlights it, fills the preview and
		// writes its gid back, so even the default ends up stored in buffSkill.
		OnBuffClick(SelBuff);
	}
	
	private void OnBuffClick(SkillItem item)
	{
		// On the first call from InitUI, SelBuff already equals item, so the same item is switched
		// off and immediately back on.
		if (null != SelBuff)
			SelBuff.SetHighlight(false);
		SelBuff = item;
		SelBuff.SetHighlight(true);
		if (null == TopBuff)
			TopBuff = BuffObj.GetComponent<SkillItem>();
		SkillItemData data = SelBuff.GetSkillData();
		TopBuff.InitItem(data);
		BuffDesc.text = data.ConfSkill.GetLvUpDescription(data.Level);
		// Only the locally held crusade view data is updated; nothing is sent from here.
		LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.crusade.buffSkill = data.Gid;
	}
	
	public void CloseUI()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrusadeBuffSelectFrame, false);
		// The callback is cleared after it runs, so each registration fires at most once.
		if (null != LittleEmpire2.GameLogic.UI.CrusadeBuffSelectFrame.Instance.OnClose)
		{
			LittleEmpire2.GameLogic.UI.CrusadeBuffSelectFrame.Instance.OnClose();
			LittleEmpire2.GameLogic.UI.CrusadeBuffSelectFrame.Instance.OnClose = null;
		}
	}
	
	void Update()
	{

	}
	
	void Awake()
	{
		// When a sibling XData component exists, its inspector references and enabled flag replace
		// this component's own.
		XDataCrusadeBuffSelectFrameWrapper anXDataCrusadeBuffSelectFrameWrapper = this.GetComponent<XDataCrusadeBuffSelectFrameWrapper>();
		
		if(anXDataCrusadeBuffSelectFrameWrapper != null)
		{
			base.enabled = anXDataCrusadeBuffSelectFrameWrapper.enabled;
			
			this.BuffObj = anXDataCrusadeBuffSelectFrameWrapper.BuffObj;
			this.BuffDesc = anXDataCrusadeBuffSelectFrameWrapper.BuffDesc;
			this.GridObj = anXDataCrusadeBuffSelectFrameWrapper.GridObj;
		}
	}
}
