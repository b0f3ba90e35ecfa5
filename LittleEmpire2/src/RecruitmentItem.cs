/*
 * Shows one queued soldier production entry: a unit icon, a count and a remaining time.
 * InitRecruitmentItem stores the shared SoldierProduceInfo, and from then on Update rewrites the
 * time label every frame from that object. A click sends the same info through the GUI message
 * manager as a RecruitmentItemMsg.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using System;
using UnityEngine;
using config;
using LittleEmpire2;

public class RecruitmentItem : MonoBehaviour
{
	public SoldierProduceInfo Info;

	public GameObject Icon;

	public GameObject NumLabel;

	public GameObject LeftTimeLabel;

	private void Start()
	{
	}

	private void Update()
	{
		// Update does nothing until InitRecruitmentItem has stored an Info.
		if (this.Info == null)
		{
			return;
		}
		UILabel label = this.LeftTimeLabel.GetComponent<UILabel>();
		label.text = ((int)this.Info.LeftTime).ToString();
	}

	private void InitRecruitmentItem(SoldierProduceInfo In)
	{
		this.Info = In;
		UILabel label = this.NumLabel.GetComponent<UILabel>();
		// A negative count is clamped to 0 on the shared Info object itself, not just on the
		// label.
		if (In.ProduceNum <= 0)
		{
			In.ProduceNum = 0;
		}
		label.text = In.ProduceNum.ToString();
		label = this.LeftTimeLabel.GetComponent<UILabel>();
		label.text = In.LeftTime.ToString();
		UISprite iconSprite = this.Icon.GetComponent<UISprite>();
		// If no warrior config exists for the type, the icon keeps its previous sprite.
		PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(this.Info.Type);
		if (warriorConf != null)
		{
			iconSprite.spriteName = warriorConf.icon;
		}
	}

	private void OnClick()
	{
		RecruitmentItemMsg recruitmentItemMsg = new RecruitmentItemMsg("RecruitmentItemMsg");
		// Info is null here if the item was never initialized.
		recruitmentItemMsg.Info = this.Info;
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(recruitmentItemMsg);
	}

	private void Awake()
	{
		XDataRecruitmentItem xData = base.GetComponent<XDataRecruitmentItem>();
		if (xData != null)
		{
			base.enabled = xData.enabled;
			this.Icon = xData.Icon;
			this.NumLabel = xData.NumLabel;
			this.LeftTimeLabel = xData.LeftTimeLabel;
			return;
		}
	}
}
