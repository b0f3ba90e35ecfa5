/*
 * Runs the alliance battle overview screen. The own alliance appears on the left, and the opponent
 * on the right from values cached as static fields on AllianceBattleOverViewFrame. It also shows
 * the list of selected members and a phase countdown. InitUI resets the view and loads the server
 * data only when RefreshOldData is set, and then clears that flag. DefenceFormation sets the flag
 * before entering the embattle scene, so the data is redrawn on return. Whether the players can be
 * changed depends on the member title and on the war being in the CHOOSING phase.
 */
using System;
using System.Collections;
using LittleEmpire2;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;
using view;
using UnityEngine;

public class AllianceBattleOverViewFrameWrapper : MonoBehaviour
{

	/// <summary>
	/// 家族名字
	/// </summary>
	public LotteryItem LeftIcon;

	/// <summary>
	/// 匿名的写在注释中 - 显示控件
	/// </summary>
	public UILabel LeftName;

	/// <summary>
	/// 匿名的写在注释中 - 显示控件
	/// </summary>
	public UILabel LeftRank;

	/// <summary>
	/// 日期显示
	/// </summary>
	public LotteryItem RightIcon;

	/// <summary>
	/// 匿名的写在注释中 - 显示控件
	/// </summary>
	public UILabel RightName;

	/// <summary>
	/// 匿名的写在注释中 - 显示控件
	/// </summary>
	public UILabel RightRank;

	/// <summary>
	/// IconContainer
	/// </summary>
	public InfiniteListPopulator listPopulator;

	/// <summary>
	/// 匿名的写在注释中 - 显示控件
	/// </summary>
	public GameObject TimeObject;

	/// <summary>
	/// Label - 改变
	/// </summary>
	public UILabel TimeDesc;

	/// <summary>
	/// Time
	/// </summary>
	public UILabel Timer;

	/// <summary>
	/// Opponent header group. It is shown only when a cached opponent name exists.
	/// </summary>
	public GameObject OppObject;

	/// <summary>
	/// Shown instead of OppObject when no opponent name is cached.
	/// </summary>
	public GameObject NoOppHint;

	/// <summary>
	/// Shown only for members whose title is 2 or 3.
	/// </summary>
	public GameObject ChangeFightPlayerButton;

	void InitUI()
	{
		OppObject.SetActive(false);
		NoOppHint.SetActive(false);

		RightIcon.RefreshEmpty();

		RightName.text = string.Empty;
		RightRank.text = string.Empty;

		Timer.text = string.Empty;

		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

		PBViewAllianceSimple us = dataUser.ViewUser.alliance.allianceSimple;
		LeftIcon.RefreshItemByGid(us.icon, 0, 0, -1);
		LeftName.text = us.allianceName;
		LeftRank.text = us.rank.ToString();

		TimeObject.SetActive(false);

		// A one-shot flag. The data is drawn once and the flag is cleared, so later InitUI calls
		// show the reset view until the flag is set again.
		if (AllianceBattleOverViewFrame.RefreshOldData)
		{
			RefreshUIByServerData();
			AllianceBattleOverViewFrame.RefreshOldData = false;
		}

		// Finds the local user's entry among the alliance members to read their title.
		PBViewAllianceMember myData = dataUser.ViewUser.alliance.members.Find(member => member.id == dataUser.ViewUser.userInfo.id);

		if (myData.title == 2 || myData.title == 3)
		{
			ChangeFightPlayerButton.SetActive(true);
		}
		else
		{
			ChangeFightPlayerButton.SetActive(false);
		}
	}

	void RefreshUIByServerData()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

		PBViewAllianceSimple us = dataUser.ViewUser.alliance.allianceSimple;
		if (us.warStatus == PBAllianceWarStatusType.NOT_HAPPENING)
		{
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_1232");
		}
		else if (us.warStatus == PBAllianceWarStatusType.CHOOSING)
		{
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_1170");
		}
		else if(us.warStatus == PBAllianceWarStatusType.NOT_STARTED)
		{
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_1169");
		}
		else if (us.warStatus == PBAllianceWarStatusType.WAR_PK)
		{
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_1233");
		}
		
		// Shown after the description is chosen. A status outside the four listed leaves the
		// previous TimeDesc text.
		TimeObject.SetActive(true);

		if (string.IsNullOrEmpty(AllianceBattleOverViewFrame.CachedName))
		{
			OppObject.SetActive(false);
			NoOppHint.SetActive(true);
		}
		else
		{
			OppObject.SetActive(true);
			NoOppHint.SetActive(false);

			RightIcon.RefreshItemByGid(AllianceBattleOverViewFrame.CachedIconGid, 0, 0, -1);
			RightName.text = AllianceBattleOverViewFrame.CachedName;
			RightRank.text = AllianceBattleOverViewFrame.CachedRank.ToString();
		}

		// refresh members
		dataUser.ViewUser.alliance.members.Sort(new CompareChain<PBViewAllianceMember>(false)
				.Add(item => item.title, false)
				.Add(item => item.powerRank, true)
				.Add(item => item.level, true));

		// Keeps only the members in AllianceSelectedMembers, in the order from the sort above.
		// That sort reorders the shared member list in place.
		ArrayList list = new ArrayList();
		foreach (var var in dataUser.ViewUser.alliance.members)
		{
			if (AllianceBattleOverViewFrame.AllianceSelectedMembers.Contains(var.id))
			{
				list.Add(var);
			}
		}
		listPopulator.InitTableView(list, 0);

		UpdateAllianceBattleTime();
	}

	/// <summary>
	/// Members with title 4 get no response at all. For everyone else, the formation frame opens
	/// only in the CHOOSING phase. Otherwise a toast is shown, chosen by whether a current war id
	/// exists.
	/// </summary>
	void ChangeToBattlePlayers()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
		PBViewAllianceSimple us = dataUser.ViewUser.alliance.allianceSimple;

		PBViewAllianceMember myData = dataUser.ViewUser.alliance.members.Find(allMember => allMember.id == dataUser.ViewUser.userInfo.id);
		if (myData.title == 4)
		{
			return;
		}

		if (us.warStatus != PBAllianceWarStatusType.CHOOSING)
		{
			if (us.currentWarId == 0)
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1303"), 0f);
			else
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1244"), 0f);
			return;
		}

		App.Game.GUIFrameMgr.Active((int)GUIFrameID.AllianceBattleFormationFrame);
	}

	/// <summary>
	/// Uses the same CHOOSING check as ChangeToBattlePlayers, but without the title check. The
	/// callback sets RefreshOldData before entering the embattle scene, so InitUI redraws the
	/// server data when this frame returns.
	/// </summary>
	void DefenceFormation()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
		PBViewAllianceSimple us = dataUser.ViewUser.alliance.allianceSimple;

		if (us.warStatus != PBAllianceWarStatusType.CHOOSING)
		{
			if (us.currentWarId == 0)
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1303"), 0f);
			else
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1244"), 0f);
			return;
		}

		var fightHeroPrepare = FightHeroPrepareFrame.Instance;
		fightHeroPrepare.OpenFightHeroPrepare(() =>
			{
				AllianceBattleOverViewFrame.RefreshOldData = true;
				App.Game.GUIFrameMgr.PushStoreFrame();
				LittleEmpire2.GameLogic.GameState.Battle3DState.EnterBattle(LittleEmpire2.GameLogic.GameState.Battle3DState.EBattleType.eAllianceEmbattle, null, true, false, true);
			}, false);

	}

	void ViewBattleReports()
	{
		HttpAllianceSender.SendPBAllianceWarReportListMessage();
	}

	void GoToWarMap()
	{
	}

	void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AllianceBattleOverViewFrame, false);
	}

	void ShowInfo()
	{
		// Turns the literal backslash-n sequences in the fixed text into real line breaks.
		string text = UIUtils.GetFixedText1240().Replace("\\n", "\n");
		DescriptionDialogFrame.Instance.ShowDescriptionDialog(text, string.Empty);
	}


	/// <summary>
	/// Uses the same tick setup as the match frame. When no time is left, it only hides the timer
	/// and does not poll for the next phase.
	/// </summary>
	void UpdateAllianceBattleTime()
	{
		if (DataSysAlliance.AllianceBattleLeftTimeSeconds > 0)
		{
			CancelInvoke("MinusOneSecond");
			InvokeRepeating("MinusOneSecond", 0.01f, 1.0f);
			Timer.gameObject.SetActive(true);
		}
		else
		{
			CancelInvoke("MinusOneSecond");
			Timer.text = string.Empty;
			Timer.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Each second it reads the remaining seconds from DataSysAlliance. At zero or below it stops
	/// ticking and clears the timer text.
	/// </summary>
	void MinusOneSecond()
	{
		long leftSec = DataSysAlliance.AllianceBattleLeftTimeSeconds;
		if (leftSec <= 0)
		{
			CancelInvoke("MinusOneSecond");
			Timer.text = string.Empty;
		}
		else
		{
			Timer.text = SysUtil.ParseSecondsToTime(leftSec);
		}
	}



	#region frame wrapper
	/// <summary>
	/// Copies references from an XData wrapper when one is present. Each icon and the list
	/// populator is resolved only when the wrapper's field is set, with the component added if it
	/// is missing.
	/// </summary>
	void Awake()
	{
		XDataAllianceBattleOverViewFrameWrapper wrapper = GetComponent<XDataAllianceBattleOverViewFrameWrapper>();
		if (wrapper != null)
		{
			enabled = wrapper.enabled;
			if (wrapper.LeftIcon != null)
			{
				LeftIcon = wrapper.LeftIcon.gameObject.GetComponent<LotteryItem>();
				if (LeftIcon == null)
				{
					LeftIcon = wrapper.LeftIcon.gameObject.AddComponent<LotteryItem>();
				}
			}

			LeftName = wrapper.LeftName;
			LeftRank = wrapper.LeftRank;

			if (wrapper.RightIcon != null)
			{
				RightIcon = wrapper.RightIcon.gameObject.GetComponent<LotteryItem>();
				if (RightIcon == null)
				{
					RightIcon = wrapper.RightIcon.gameObject.AddComponent<LotteryItem>();
				}
			}
			RightName = wrapper.RightName;
			RightRank = wrapper.RightRank;

			if (wrapper.listPopulator != null)
			{
				listPopulator = wrapper.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
				if (listPopulator == null)
				{
					listPopulator = wrapper.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
				}
			}
			TimeObject = wrapper.TimeObject;
			TimeDesc = wrapper.TimeDesc;
			Timer = wrapper.Timer;
			OppObject = wrapper.OppObject;
			NoOppHint = wrapper.NoOppHint;
			ChangeFightPlayerButton = wrapper.ChangeFightPlayerButton;
		}
	}
	#endregion
}
