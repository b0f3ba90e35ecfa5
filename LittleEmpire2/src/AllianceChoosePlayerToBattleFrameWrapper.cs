/*
 * Lists alliance members so the player can pick who goes to war, and shows how many are picked
 * against the configured limit. InitUI sorts the members, copies them into an ArrayList for the
 * InfiniteListPopulator and refreshes the counter. Awake takes its references from a sibling
 * XDataAllianceChoosePlayerToBattleFrameWrapper.
 */
using System.Collections;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using System;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.Base;
using LittleEmpire2.Base.InfiniteList;
using view;

public class AllianceChoosePlayerToBattleFrameWrapper : MonoBehaviour
{


	#region Field
	[SerializeField]
	public UILabel PlayerCount;
	[SerializeField]
	public InfiniteListPopulator listPopulator;
	#endregion

	#region private Method
	void InitUI()
	{
		DataSysUser sysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		
		// Sorts the shared member list itself, so other readers of ViewUser also see the new
		// order; the keys are title, then powerRank, then level, each with its own flag.
		sysUser.ViewUser.alliance.members.Sort (new LittleEmpire2.Base.Util.CompareChain<PBViewAllianceMember>(false).
					Add<int>(new LittleEmpire2.Base.Util.CompareChain<PBViewAllianceMember>.FieldGetter<int>((item => item.title)), false)
					.Add<int>(new LittleEmpire2.Base.Util.CompareChain<PBViewAllianceMember>.FieldGetter<int>((item => item.powerRank)),true)
					.Add<int>(new LittleEmpire2.Base.Util.CompareChain<PBViewAllianceMember>.FieldGetter<int>((item => item.level)),true));
		
        ArrayList playerList = new ArrayList();

        foreach (PBViewAllianceMember member in sysUser.ViewUser.alliance.members)
            playerList.Add(member);


        listPopulator.InitTableView(playerList, 0);

		RefreshWarMemberCount ();
	}

	void BattlePlayerConfirm()
	{
	}

	void RefreshWarMemberCount()
	{
		// Shows the selected count over the maximum, so 3 picked with a limit of 20 reads "3/20";
		// the count comes from the static AllianceSelectedMembers collection.
		PlayerCount.text = AllianceBattleMemberItem.AllianceSelectedMembers.Count + "/" + App.Game.ConfigureMgr.Cfg.globalConf.guildWarMaxMember;
	}
	





	void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceChoosePlayerToBattleFrame);
	}
	#endregion


	void Awake()
	{
		XDataAllianceChoosePlayerToBattleFrameWrapper aWrapper = GetComponent<XDataAllianceChoosePlayerToBattleFrameWrapper>();
		if (aWrapper == null) return;

		this.enabled = aWrapper.enabled;

			PlayerCount = aWrapper.PlayerCount;
		if (aWrapper.listPopulator != null)
		{
			listPopulator = aWrapper.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
			if (listPopulator == null)
				listPopulator = aWrapper.listPopulator.gameObject.AddComponent<InfiniteListPopulator>(); 
		}

	}
}
