/*
 * Runs a screen where alliance members are dragged from a paged list into a grid of formation
 * slots, and the result is sent to the server when the frame closes. RefreshUIByServerData loads
 * the layout from the alliance data system. RefreshFormation then fills the slots from it, and
 * RefreshMembers lists every member not yet placed. A drag creates a floating copy under TopPanel.
 * A drop reaches OnSelectMember, which writes the member id into the layout through setFormation,
 * and a deferred rebuild follows the drag end. A repeating countdown shows the time left; when it
 * runs out, inWaitingState blocks drags and a coroutine polls the server until time returns or the
 * battle begins.
 */
using LittleEmpire2.UnityEx;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.HttpMsgSender;
using view;


public class AllianceBattleFormationFrameWrapper : MonoBehaviour
{
	/// <summary>
	/// Rows per page of the member list; paging shifts the grid by 95 units per row, so one page is
	/// 475 units.
	/// </summary>
	private readonly int memberMaxCount = 5;

	public GameObject MembersGrid;
	public GameObject MemberItem;
	public GameObject BattleItem;
	public GameObject[] Slots;
	public GameObject TopPanel;
	public Camera uiCamera;
	public GameObject TimeObj;
	public UILabel TimeDesc;
	public UILabel Timer;
	public GameObject MemUpObj;
	public GameObject MemDownObj;
	public UILabel[] ColumnBonusLabels;
	public UILabel FormationCount;

	/// <summary>
	/// The list or slot item that started the current drag; OnSelectMember ignores drops from any
	/// other object.
	/// </summary>
	private GameObject currentDragMember = null;
	private GameObject draggingObj = null;

	/// <summary>
	/// Formation model as columns of cells holding user ids; every check here treats an id of 1 or
	/// less as an empty cell.
	/// </summary>
	private PBViewAllianceWarLayout layout;

	/// <summary>
	/// Set by any placement or removal, and checked on close to decide whether the layout is sent.
	/// </summary>
	private bool changed = false;

	/// <summary>
	/// Zero-based page of the member list currently scrolled into view.
	/// </summary>
	private int memberIndex = 0;

	/// <summary>
	/// Slot the drag started from, when the dragged member was already placed; setFormation moves a
	/// displaced occupant into it.
	/// </summary>
	private AllianceBattleFormationSlot operatingSlot;

	private bool inWaitingState = false;
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{

	}

	void InitUI()
	{
		Timer.text = string.Empty;
		TimeObj.SetActive(false);
	}

	/// <summary>
	/// Status values 0 to 3 each pick a description text, and any other value leaves the previous
	/// text. When the data system has no layout, an empty one is used, and setFormation builds its
	/// columns on first placement.
	/// </summary>
	void RefreshUIByServerData()
	{
		var viewUser = App.Game.DataSysMgr.DataSysUser.ViewUser;

		var alliance = viewUser.alliance;
		if (alliance.allianceSimple.warStatus == 0)
		{
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_1232");
		}
		else if (alliance.allianceSimple.warStatus == 1)
		{
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_1170");
		}
		else if (alliance.allianceSimple.warStatus == 2)
		{
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_1169");
		}
		else if (alliance.allianceSimple.warStatus == 3)
		{
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_1233");
		}
		TimeObj.SetActive(true);

		var alDataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
		layout = alDataSys.WarMemberList.warLayout;
		if (layout == null)
		{
			layout = new PBViewAllianceWarLayout();
		}

		DestroyDraggindObj();

		RefreshFormation();
		RefreshMembers();

		UpdateAllianceBattleTime();
	}

	void RefreshMembers()
	{
		var viewUser = App.Game.DataSysMgr.DataSysUser.ViewUser;

		var membersGrid = MembersGrid;

		membersGrid.RemoveAllChildren();
		var alliance = viewUser.alliance;
		// Sorts the member list in place by title, then power rank, then level, before the list
		// items are rebuilt.
		alliance.members.Sort(
			new CompareChain<PBViewAllianceMember>(false).
			Add(item=>item.title, false).
			Add(item=>item.powerRank, true).
			Add(item=>item.level, true));

	    foreach (var member in alliance.members)
		{
			// Placed members are skipped, so each member shows either in the list or in a slot.
			if (isMemberInLayout(member.id)) continue;

		    var item = NGUITools.AddChild(MembersGrid, MemberItem);
			item.SetActive(true);

			InitMemberSel(item, member);
		}

		MembersGrid.GetComponent<UIGrid>().repositionNow = true;

		// The up and down buttons depend on the new child count, so they are refreshed after
		// rebuilding.
		RefreshMemUpDownButton();
	}

	bool isMemberInLayout(long idx)
	{
		return layout.columns.Any(column => 
		                          column.cells.Any(cell => cell.userId == idx));
	}
	
	AllianceBattleMemberSel InitMemberSel(GameObject obj, PBViewAllianceMember member)
	{
		var viewUser = App.Game.DataSysMgr.DataSysUser.ViewUser;
		var myTitle = viewUser.allianceMember.title;
		var isMemberR5 = false;
		// When the viewer's title is R5, no drag callbacks are attached, so this viewer cannot
		// drag items; any other title can.
		if (myTitle == (int)PBAlliance_MemberTitle.ALLIANCE_MEMBER_TITLE_R5)
		{
			isMemberR5 = true;
		}

		var memberObj = obj.GetComponent<AllianceBattleMemberSel>();
		memberObj.InitUI(member);
		if (!isMemberR5)
		{
			memberObj.OnDragStartNotify = OnMemberSelDragStart;
			memberObj.OnDragNotify = OnMemberSelDrag;
			memberObj.OnDragEndNotify = OnMemberSelDragEnd;
		}
		return memberObj;
	}

	void RefreshFormation()
	{
		int count = 0;
		for (int idx = 0; idx < layout.columns.Count; idx++)
		{
			var column = layout.columns[idx];
			// Needs at least as many bonus labels as layout columns.
			ColumnBonusLabels[idx].text = column.bonus.ToString();
			
			for (int row = 0; row < column.cells.Count; row++)
			{
				var cell = column.cells[row];

				// Converts the cell to a slot index, for example row 0, column 2 gives (3-0)*6+2 =
				// 20.
				var slotIdx = RowLine2Index(row, idx);
				
				if (cell.userId > 1)
				{
					AddBattleItem(slotIdx, cell.userId);
					++count;
				}
				else
				{
					var slotObj = Slots[slotIdx];
					var slot = slotObj.GetComponent<AllianceBattleFormationSlot>();
					slot.Clear();
				}
			}
		}
		// Placed count over the cap of 15 that OnSelectMember enforces.
		FormationCount.text = count + "/15";
	}

	void UpdateAllianceBattleTime()
	{
		if (DataSysAlliance.AllianceBattleLeftTimeSeconds > 0)
		{
			// Cancelling first keeps a repeated refresh from stacking two tick schedules; the
			// first tick comes after 0.01 seconds.
			CancelInvoke("MinusOneSecond");
			InvokeRepeating("MinusOneSecond", 0.01f, 1f);
			Timer.gameObject.SetActive(true);
		}
		else
		{
			CancelInvoke("MinusOneSecond");
			Timer.text = string.Empty;
			Timer.gameObject.SetActive(false);
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_2025");
			StartCoroutine(CheckToNextStatus());
		}
	}
	
	void MinusOneSecond()
	{
		// The tick only reads the static remaining time and formats it; the value itself is
		// counted down elsewhere.
		var seconds = DataSysAlliance.AllianceBattleLeftTimeSeconds;
		if (seconds <= 0)
		{
			CancelInvoke("MinusOneSecond");
			Timer.text = string.Empty;
			TimeDesc.text = MultilanguageMgr.GetMutiText("text_2025");
			StartCoroutine(CheckToNextStatus());
		}
		else
		{
			Timer.text = SysUtil.ParseSecondsToTime(seconds);
		}
	}

	/// <summary>
	/// Sets the waiting flag, which blocks new drags. Then it polls the member list every ten
	/// seconds until the server reports time left again.
	/// </summary>
	IEnumerator CheckToNextStatus()
	{
		inWaitingState = true;

		yield return new WaitForSeconds(10);

		// After the wait, refreshes the war member list; checkToNextCallback decides what happens
		// next.
		HttpAllianceSender.SendPBAllianceWarMemberListMessage(checkToNextCallback);
	}

	void checkToNextCallback()
	{
	    // Still no time left: waits another ten seconds and polls again.
	    if (DataSysAlliance.AllianceBattleLeftTimeSeconds <= 0)
		{
			StartCoroutine(CheckToNextStatus());
			return;
		}

		var allianceDataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
		if (allianceDataSys.InAllianceBattle())
		{
			//进入战争最外层UI
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceBattleFormationFrame);

			HttpAllianceSender.SendPBAllianceWarMapMessage(0, null);
		}
		else
		{
			// Time is back: drags are allowed again and the countdown restarts.
			inWaitingState = false;
			UpdateAllianceBattleTime();
		}
	}

	void OnMemberUp()
	{
		if (memberIndex <= 0) return;
		var pos = MembersGrid.transform.localPosition;
		pos.y -= 95 * memberMaxCount;
		MembersGrid.transform.localPosition = pos;
		memberIndex--;

		RefreshMemUpDownButton();
	}

	void OnMemberDown()
	{
		// Last page index from the child count, for example 11 children give (11-1)/5 = 2, so
		// pages 0 to 2; 5 or fewer children give 0.
		var count = (MembersGrid.transform.childCount-1) / memberMaxCount;
		if (memberIndex >= count) return;
		var pos = MembersGrid.transform.localPosition;
		pos.y += 95 * memberMaxCount;
		MembersGrid.transform.localPosition = pos;
		memberIndex++;

		RefreshMemUpDownButton();
	}

	void RefreshMemUpDownButton()
	{
		MemUpObj.SetActive(true);
		MemDownObj.SetActive(true);
		if (memberIndex <= 0)
		{
			MemUpObj.SetActive(false);
		}
		var count = (MembersGrid.transform.childCount - 1) / memberMaxCount;
		if (memberIndex >= count)
		{
			MemDownObj.SetActive(false);
		}
	}

	void OnMemberSelDragStart(GameObject obj)
	{
		if (inWaitingState) return;

		if (obj == null) return;

		currentDragMember = obj;
		// The copy loses its collider and selection component, so it can't receive drops or raise
		// drag callbacks itself.
		draggingObj = NGUITools.AddChild(TopPanel, obj);
		Radical.RemoveComponent(draggingObj, typeof(BoxCollider));
		Radical.RemoveComponent(draggingObj, typeof(AllianceBattleMemberSel));

		draggingObj.transform.position = obj.transform.position;
		draggingObj.transform.localScale = obj.transform.localScale;

		var memberObj = obj.GetComponent<AllianceBattleMemberSel>();

		// Dragging out of a slot empties that slot at once, both on the slot and in the layout,
		// and remembers it as the swap target.
		if (isMemberInLayout(memberObj.GetMemberId()))
		{
			operatingSlot = obj.transform.parent.GetComponent<AllianceBattleFormationSlot>();
			operatingSlot.MemberId = 0;
			setFormation(operatingSlot.Index, 0);
			changed = true;
		}
	}
	
	void OnMemberSelDrag(Vector2 delta)
	{
		if (draggingObj != null)
		{
			// Moves the copy to the touch point: screen to world through uiCamera, then into
			// TopPanel's local space.
			var pos = UICamera.currentTouch.pos;
			var touchWorldPos = uiCamera.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0));
			var touchLocalPos = TopPanel.transform.InverseTransformPoint(touchWorldPos);
			draggingObj.transform.localPosition = touchLocalPos;
		}
	}

	void OnMemberSelDragEnd()
	{
		StartCoroutine(handleSelDragEnd());
	}

	IEnumerator handleSelDragEnd()
	{
		// Two frames pass before cleanup, so a drop handled in those frames can still use
		// operatingSlot; the rebuild then shows the final layout.
		yield return null;
		yield return null;
		DestroyDraggindObj();
		RefreshMembers();
		RefreshFormation();

		operatingSlot = null;
	}

	void OnSelectMember(int idx, GameObject obj)
	{
		//检验开始状态，开始后再提示不可修改阵型
		var alliance = App.Game.DataSysMgr.DataSysUser.ViewUser.alliance;
		// Drops are refused with a toast while the war status is 0.
		if (alliance.allianceSimple.warStatus == 0)
		{
			var errorText = MultilanguageMgr.GetMutiText("error_"+(int)HTTP_GAME_ERRORCODE.ALLIANCE_WAR_MVP_ON);
			UICommon.ShowToast(errorText);
			return;
		}

		if (idx < 0 || idx >= Slots.Length) return;

		if (obj != currentDragMember) return;

		var memberObj = currentDragMember.GetComponent<AllianceBattleMemberSel>();
		var slot = Slots[idx].GetComponent<AllianceBattleFormationSlot>();

		// The cap of 15 applies only to an empty target; dropping onto an occupied slot replaces
		// its member, so the count doesn't grow.
		if (slot.MemberId <= 1 && GetLayoutMemberCount() >= 15)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1305"));
			return;
		}

		AddBattleItem(idx, memberObj.GetMemberId());

		setFormation(idx, memberObj.GetMemberId(), operatingSlot);
		changed = true;

		DestroyDraggindObj();
	}

	void setFormation(int index, long member, AllianceBattleFormationSlot exchange = null)
	{
		int row, line;
		Index2RowLine(index, out row, out line);
		// Builds a 6 by 4 grid on first use, matching the 24 indices Index2RowLine maps.
		if (layout.columns.Count <= 0) 
		{
			for (int i = 0; i < 6; i++)
			{
				layout.columns.Add(new PBViewAllianceWarLayout.PBColumn());;
			}
		}
		var column = layout.columns[line];
		if (column.cells.Count <= 0) 
		{
			for (int i = 0; i < 4; i++)
			{
				column.cells.Add(new PBViewAllianceWarLayout.PBCell());;
			}
		}
		var cell = column.cells[row];
		var oldmem = cell.userId;
		cell.userId = member;

		// Swap: dragging A from slot 3 onto slot 10 that holds B puts A in cell 10 and B in cell
		// 3. This happens only when the drag began in a slot and the target was occupied.
		if (exchange != null && oldmem > 1)
		{
			int erow, eline;
			Index2RowLine(exchange.Index, out erow, out eline);
			var ecolumn = layout.columns[eline];
			var ecell = ecolumn.cells[erow];
			ecell.userId = oldmem;
		}
	}

	int GetLayoutMemberCount()
	{
		int count = 0;
		for (int i = 0; i < layout.columns.Count; i++)
		{
			var column = layout.columns[i];
			for (int j = 0; j < column.cells.Count; j++)
			{
				var cell = column.cells[j];
				if (cell.userId > 1)
				{
					count++;
				}
			}
		}
		return count;
	}

	void AddBattleItem(int idx, long memberid)
	{
		var slotObj = Slots[idx];
		var slot = slotObj.GetComponent<AllianceBattleFormationSlot>();
		slot.MemberId = memberid;

		// Reuses the slot's existing item object and creates one only when the slot has none.
		var itemObj = slot.ItemObj;
		if (itemObj == null)
		{
			itemObj = NGUITools.AddChild(slotObj, this.BattleItem);
			itemObj.SetActive(true);
		}
		slot.ItemObj = itemObj;

		// If the member isn't found, the slot keeps the id but its item is not initialized.
		var member = App.Game.DataSysMgr.DataSysUser.GetAllianceMember(memberid);
		if (member != null)
		{
			var memberObj = InitMemberSel(itemObj, member);
			memberObj.Index = idx;
			memberObj.SelectMemberNotify = OnSelectMember;
		}
	}

	void Index2RowLine(int idx, out int row, out int line)
	{
		// Inverse of RowLine2Index, for example index 20 gives row 3-3 = 0 and column 2; indices 0
		// to 5 map to row 3.
		row = 3 - (idx / 6);
		line = idx % 6;
	}

	int RowLine2Index(int row, int line)
	{
		return (3 - row) * 6 + line;
	}

	void DestroyDraggindObj()
	{
		if (draggingObj != null)
		{
			Destroy(draggingObj);
			draggingObj = null;
		}
	}

	void AllianceBattleFormationClose()
	{
		// Unchanged layouts just close. With 1 to 14 members placed, a confirmation dialog appears
		// and declining keeps the frame open; with 0 or 15, the layout is sent and the frame
		// closed directly.
		if (changed)
		{
			Action sendLayout = ()=>
				{
					HttpAllianceSender.SendPBAllianceWarSelectPlayerMessage(layout);
					App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceBattleFormationFrame);
				};

			var count = GetLayoutMemberCount();
			if (count > 0 && count < 15)
			{
				UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1209"), 
					                   CommonDialogFrameTextStyle.EMid, 
					                   CommonDialogFrameStyle.EDialog,
					                   confirm => {
						                       if (confirm)
						                       {
							                       sendLayout();
						                       }
					                       });
			}
			else
			{
				sendLayout();
			}
		}
		else
		{
			App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceBattleFormationFrame);
		}
	}

	void PrintLayout(PBViewAllianceWarLayout layout)
	{
		// Builds one text line of cell ids per column.
		StringBuilder str = new StringBuilder();
		str.Append("alliance war layout: \n");
		foreach (var column in layout.columns)
		{
			foreach (var cell in column.cells)
			{
				str.Append(" " + cell.userId + " ");
			}
			str.Append("\n");
		}
	}

	void Awake()
	{
		// Copies the scene references from the XData component when one is present. It also gives
		// each slot a slot component with its index and the drop callback.
		XDataAllianceBattleFormationFrameWrapper xdata = GetComponent<XDataAllianceBattleFormationFrameWrapper>();
		if (xdata != null)
		{
			this.enabled = xdata.enabled;
			MembersGrid = xdata.MembersGrid;
			MemberItem = xdata.MemberItem;
			BattleItem = xdata.BattleItem;
			Slots = xdata.Slots;
			TopPanel = xdata.TopPanel;
			uiCamera = xdata.uiCamera;
			TimeObj = xdata.TimeObj;
			TimeDesc = xdata.TimeDesc;
			Timer = xdata.Timer;
			MemUpObj = xdata.MemUpObj;
			MemDownObj = xdata.MemDownObj;
			ColumnBonusLabels = xdata.ColumnBonusLabels;
			FormationCount = xdata.FormationCount;
			for (int i = 0; i < Slots.Length; i++)
			{
				AllianceBattleFormationSlot comp = Slots[i].AddComponent<AllianceBattleFormationSlot>();
				// The index stored here is what Index2RowLine later maps to a layout cell.
				comp.Index = i;
				comp.SelectMemberNotify = OnSelectMember;
			}
		}
	}
}
