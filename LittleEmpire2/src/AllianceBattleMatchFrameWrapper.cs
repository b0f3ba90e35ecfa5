/*
 * Drives the alliance battle matchup screen. It shows both alliances' headers, a 4×6 formation
 * grid and a phase countdown. Start sends a war-map refresh request every 30 seconds. InitUI takes
 * a war-map response and fills the headers. It then draws the opponent's formation through
 * ShowOpponentStatus and starts the countdown. When the countdown reaches zero, a coroutine asks
 * the server again every 10 seconds until time is left once more. It then either switches to the
 * map frame or reloads the war map into InitUI. Slot clicks go to OnMatchSlotClick, which views
 * the player or sets up an attack, depending on which layout is shown and whether the user is in
 * the battle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.UnityEx;
using rpc;
using view;
using UnityEngine;

public class AllianceBattleMatchFrameWrapper : MonoBehaviour
{
	/// <summary>
	/// &#128504;&#25152;&#29289;&#20307;
	/// </summary>
	public GameObject AttackTimesObj;

	/// <summary>
	/// &#35831;&#32972;&#25351;&#37322;&#25152;&#23646;&#39033;&#30446; - &#26174;&#31034;&#25511;&#20214;
	/// </summary>
	public UILabel AttackTimes;

	/// <summary>
	/// &#23556;&#22867;&#27905;
	/// </summary>
	public LotteryItem LeftIcon;

	/// <summary>
	/// &#24503;&#22827;&#33576;
	/// </summary>
	public UILabel LeftName;

	/// <summary>
	/// Text_TeamRing
	/// </summary>
	public UILabel LeftRank;

	/// <summary>
	/// &#32654;&#20101;&#39095;
	/// </summary>
	public LotteryItem RightIcon;

	/// <summary>
	/// &#23558;&#22827;&#33576;
	/// </summary>
	public UILabel RightName;

	/// <summary>
	/// Text_TeamRing
	/// </summary>
	public UILabel RightRank;

	/// <summary>
	/// &#35831;&#32972;&#25351;&#37322;&#25152;&#23646;&#39033;&#30446; - &#26174;&#31034;&#25511;&#20214;
	/// </summary>
	public GameObject TimeObj;

	/// <summary>
	/// Phase description shown next to the timer. RefreshUIByServerData sets it from the war
	/// status, and the countdown code replaces it once the remaining time runs out.
	/// </summary>
	public UILabel TimeDesc;

	/// <summary>
	/// Time
	/// </summary>
	public UILabel Timer;

	/// <summary>
	/// &#20219;&#21153;&#35828;&#26126;
	/// </summary>
	public GameObject[] Slots;

	/// <summary>
	/// &#30028;&#38754;&#25991;&#20214;
	/// </summary>
	public GameObject BattleItem;

	/// <summary>
	/// &#30028;&#38754;&#25991;&#20214;
	/// </summary>
	public GameObject SelfStObj;
	/// <summary>
	/// Shown while the own formation is displayed and hidden while the opponent's is. SelfStObj is
	/// toggled the opposite way.
	/// </summary>
	public GameObject OpponentStObj;

	/// <summary>
	/// Indexed by layout column number, so it needs at least as many entries as the layout has
	/// columns. The parent of each label must carry a UISprite, which RefreshFormation grays out.
	/// </summary>
	public UILabel[] ColumnBonusLabels;

	/// <summary>
	/// Active only when the local user holds no cell in their own alliance's layout, as computed in
	/// InitUI.
	/// </summary>
	public GameObject ObserverObj;

	/// <summary>
	/// True while the own layout is shown and false while the opponent's is. It decides the bonus
	/// text, the level color and how a slot click is handled.
	/// </summary>
	private bool selfAlliance;

	/// <summary>
	/// Set in InitUI. It decides whether the attack count is shown and whether opponent clicks can
	/// lead to an attack.
	/// </summary>
	private bool selfInBattle;

	/// <summary>
	/// Last war-map response passed to InitUI. Click handling reads remainAttack, attackedEnemy and
	/// warId from it, so clicks before the first InitUI have no data to use.
	/// </summary>
	private PBAllianceWarMap.PBResponse warMapData;

	/// <summary>
	/// True from the moment the countdown hits zero until UpdateAllianceBattleTime next finds time
	/// remaining. While it is set, attacks are refused.
	/// </summary>
	private bool inWaitingState;

	#region intialize
	void Start()
	{
	    // First request after 0.01 s, then every 30 s.
	    InvokeRepeating("RefreshWarMap", 0.01f, 30f);
	}

	void Update()
	{
	}
	#endregion

	#region public functions

	public void RefreshWarMap()
	{
	    HttpAllianceSender.RefreshPBAllianceWarMapMessage();
	}

	/// <summary>
	/// Stores the response, fills the header of each side, and then shows the opponent's formation.
	/// The call order matters: selfInBattle must be computed before ShowOpponentStatus, because
	/// that method uses it to decide whether the attack count is visible.
	/// </summary>
	public void InitUI(PBAllianceWarMap.PBResponse res)
	{
	    warMapData = res;
	    AttackTimesObj.SetActive(false);

	    PBAllianceWarStatus opponent = res.GetOpponentStatus();
	    RightIcon.RefreshItemByGid(opponent.icon, 0, 0, -1);
	    RightIcon.IconBackGound.spriteName = UIUtils.GetAllianceLevelIconByLevel(opponent.level);

	    RightName.text = opponent.name;
	    RightRank.text = opponent.score.ToString();

	    PBAllianceWarStatus self = res.GetSelfStatus();
	    LeftIcon.RefreshItemByGid(self.icon, 0, 0, -1);
	    LeftIcon.IconBackGound.spriteName = UIUtils.GetAllianceLevelIconByLevel(self.level);

	    LeftName.text = self.name;
	    LeftRank.text = self.score.ToString();

	    PBViewAllianceMember selfmem = App.Game.DataSysMgr.DataSysUser.ViewUser.allianceMember;
	    // True when any cell in any column of the own layout holds the local member's id.
	    selfInBattle = self.wayLayout.columns.Any(column => column.cells.Any(cell => cell.userId == selfmem.id));

	    Timer.text = string.Empty;
	    TimeObj.SetActive(false);

	    AttackTimes.text = res.remainAttack.ToString();

	    ShowOpponentStatus(opponent);

	    // Sets the phase text and starts or stops the countdown, clearing the empty Timer text set
	    // just above when time remains.
	    RefreshUIByServerData();

	    ObserverObj.SetActive(!selfInBattle);
	}

	/// <summary>
	/// Switches to the own alliance's layout. The attack count is always hidden here, and the grid
	/// is cleared before redrawing.
	/// </summary>
	public void ShowSelfStatus(PBAllianceWarStatus st)
	{
	    selfAlliance = true;
	    ClearSlots();
	    AttackTimesObj.SetActive(false);
	    SelfStObj.SetActive(false);
	    OpponentStObj.SetActive(true);
	    RefreshFormation(st.wayLayout);
	}

	public void ShowOpponentStatus(PBAllianceWarStatus st)
	{
	    selfAlliance = false;
	    ClearSlots();
	    PBViewAlliance alliance = App.Game.DataSysMgr.DataSysUser.ViewUser.alliance;
	    if (alliance.allianceSimple.warStatus == PBAllianceWarStatusType.WAR_PK)
	    {
	        // The attack count is shown only during the WAR_PK phase and only for a user who is in
	        // the battle. In other phases it keeps its current state, which InitUI has already set
	        // to hidden.
	        AttackTimesObj.SetActive(selfInBattle && true);
	    }
	    SelfStObj.SetActive(true);
	    OpponentStObj.SetActive(false);
	    RefreshFormation(st.wayLayout);
	}

	/// <summary>
	/// Maps each cell to a slot with RowLine2Index(row, column), where the column acts as the line.
	/// For example, row 0, column 2 gives (3−0)*6+2 = 20, and row 3, column 0 gives 0. Slots
	/// therefore needs 24 entries for 4 rows of 6 columns. A null layout leaves the grid as
	/// ClearSlots left it.
	/// </summary>
	private void RefreshFormation(PBViewAllianceWarLayout layout)
	{
	    if (layout == null)
	    {
	        return;
	    }

	    for (int column = 0; column < layout.columns.Count; column++)
	    {
	        PBViewAllianceWarLayout.PBColumn c = layout.columns[column];
	        UISprite colSprite = ColumnBonusLabels[column].transform.parent.GetComponent<UISprite>();
	        if (selfAlliance)
	        {
	            ColumnBonusLabels[column].text = c.bonus.ToString();
	            colSprite.SetSpriteInGray(false);
	        }
	        else
	        {
	            // For the opponent, the bonus shows as "?" until bonusStatus is set. The column
	            // sprite is grayed exactly when bonusStatus is true; for the own alliance it is
	            // never grayed.
	            ColumnBonusLabels[column].text = c.bonusStatus ? c.bonus.ToString() : "?";
	            colSprite.SetSpriteInGray(c.bonusStatus);
	        }
	        for (int row = 0; row < c.cells.Count; row++)
	        {
	            PBViewAllianceWarLayout.PBCell cell = c.cells[row];
	            // A userId above 1 is an occupant and gets a spawned battle item. A userId of
	            // exactly 1 shows the query marker on an empty slot. Zero or below leaves the slot
	            // plain.
	            if (cell.userId > 1)
	            {
	                AddBattleItem(RowLine2Index(row, column), cell);
	            }
	            else
	            {
	                int idx = RowLine2Index(row, column);
	                AllianceBattleMatchSlot slot = Slots[idx].GetComponent<AllianceBattleMatchSlot>();
	                slot.CellData = cell;

	                slot.OnClickNotify = OnMatchSlotClick;
	                slot.QueryObj.SetActive(cell.userId == 1);
	            }
	        }
	    }
	}

	/// <summary>
	/// Resets every slot component. This must run before RefreshFormation, because AddBattleItem
	/// adds a new child to a slot on each call.
	/// </summary>
	public void ClearSlots()
	{
	    foreach (GameObject slot in Slots)
	    {
	        AllianceBattleMatchSlot s = slot.GetComponent<AllianceBattleMatchSlot>();
	        s.Clear();
	    }
	}
	#endregion

	#region private functions

	/// <summary>
	/// Instantiates the BattleItem prefab under the slot at idx and links it to the slot. It then
	/// fills the soldier's icon, power rank, hp and destiny quality frame from the cell.
	/// </summary>
	private void AddBattleItem(int idx, PBViewAllianceWarLayout.PBCell cell)
	{
	    GameObject newItem = NGUITools.AddChild(Slots[idx], BattleItem);
	    newItem.SetActive(true);

	    AllianceBattleMatchSlot slot = Slots[idx].GetComponent<AllianceBattleMatchSlot>();
	    slot.CellData = cell;
	    slot.BattleItemObj = newItem;

	    slot.OnClickNotify = OnMatchSlotClick;

	    if (cell != null)
	    {
	        string icon = UIUtils.GetUserIcon(cell.icon);

	        AllianceBattleSoldier c = newItem.GetComponent<AllianceBattleSoldier>();
	        c.UpdateUI_match(icon, cell.powerRank, cell.hp);

	        int frameQuality = App.Game.ConfigureMgr.GetDestinyQuality(cell.destinyLevel);
	        c.SetQuality(frameQuality);

	        // The level text is green for the own side and red for the opponent. On both sides the
	        // icon is grayed when the cell cannot be attacked.
	        if (selfAlliance)
	        {
	            c.Level.color = Color.green;
	            c.Icon.SetSpriteInGray(!cell.canAttack);
	        }
	        else
	        {
	            c.Level.color = Color.red;
	            c.Icon.SetSpriteInGray(!cell.canAttack);
	        }
	    }
	}

	/// <summary>
	/// row - [0, 4) : 3 - 0
	/// each row has 6 line - [0, 6)
	/// </summary>
	private void Index2RowLine(int idx, out int row, out int line)
	{
	    row = 3 - idx / 6;
	    line = idx % 6;
	}

	private int RowLine2Index(int row, int line)
	{
	    return (3 - row) * 6 + line;
	}

	/// <summary>
	/// Chooses the description text from the alliance's war status. A status outside the four
	/// listed leaves TimeDesc unchanged.
	/// </summary>
	void RefreshUIByServerData()
	{
	    PBViewAlliance alliance = App.Game.DataSysMgr.DataSysUser.ViewUser.alliance;

	    if (alliance.allianceSimple.warStatus == PBAllianceWarStatusType.NOT_HAPPENING)
	    {
	        TimeDesc.text = MultilanguageMgr.GetMutiText("text_1232");
	    }
	    else if (alliance.allianceSimple.warStatus == PBAllianceWarStatusType.CHOOSING)
	    {
	        TimeDesc.text = MultilanguageMgr.GetMutiText("text_1170");
	    }
	    else if (alliance.allianceSimple.warStatus == PBAllianceWarStatusType.NOT_STARTED)
	    {
	        TimeDesc.text = MultilanguageMgr.GetMutiText("text_1169");
	    }
	    else if (alliance.allianceSimple.warStatus == PBAllianceWarStatusType.WAR_PK)
	    {
	        TimeDesc.text = MultilanguageMgr.GetMutiText("text_1233");
	    }

	    TimeObj.SetActive(true);

	    UpdateAllianceBattleTime();
	}

	/// <summary>
	/// Cancels any running tick before starting a new one, so repeated InitUI calls do not stack
	/// several timers.
	/// </summary>
	private void UpdateAllianceBattleTime()
	{
	    if (DataSysAlliance.AllianceBattleLeftTimeSeconds > 0)
	    {
	        CancelInvoke("MinusOneSecond");
	        InvokeRepeating("MinusOneSecond", 0.01f, 1.0f);
	        Timer.gameObject.SetActive(true);

	        // Time is left, so the waiting state from an earlier zero countdown ends and attacks
	        // can be allowed again.
	        inWaitingState = false;
	    }
	    else
	    {
	        CancelInvoke("MinusOneSecond");
	        Timer.text = string.Empty;
	        Timer.gameObject.SetActive(false);

	        TimeDesc.text = MultilanguageMgr.GetMutiText("text_2025");
	        // With no time left, polling for the next phase starts immediately instead of running
	        // the per-second tick.
	        StartCoroutine(CheckToNextStatus());
	    }


	}

	/// <summary>
	/// Decrements nothing itself. Each second it reads the remaining seconds from DataSysAlliance
	/// and formats them. Once that value is zero or below, it stops ticking and starts the
	/// 10-second polling.
	/// </summary>
	void MinusOneSecond()
	{
	    long leftSec = DataSysAlliance.AllianceBattleLeftTimeSeconds;
	    if (leftSec <= 0)
	    {
	        CancelInvoke("MinusOneSecond");
	        Timer.text = string.Empty;
	        TimeDesc.text = MultilanguageMgr.GetMutiText("text_2025");
	        StartCoroutine(CheckToNextStatus());
	    }
	    else
	    {
	        Timer.text = SysUtil.ParseSecondsToTime(leftSec);
	    }
	}

	/// <summary>
	/// Marks the screen as waiting, pauses 10 seconds, and then requests the member list. Its
	/// callback decides whether to keep waiting.
	/// </summary>
	IEnumerator CheckToNextStatus()
	{
	    inWaitingState = true;
	    yield return new WaitForSeconds(10f);
	    HttpAllianceSender.SendPBAllianceWarMemberListMessage(checkToNextCallback);
	}

	/// <summary>
	/// Still no time left means another 10-second wait, which repeats until time appears. Once the
	/// alliance is no longer in a battle, this frame is closed and the map frame is opened.
	/// Otherwise the war map is reloaded into InitUI, which restarts the countdown and clears
	/// inWaitingState.
	/// </summary>
	void checkToNextCallback()
	{
	    if (DataSysAlliance.AllianceBattleLeftTimeSeconds <= 0)
	    {
	        StartCoroutine(CheckToNextStatus());
	        return;
	    }

	    DataSysAlliance allianceData = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ALLIANCE) as DataSysAlliance;
	    if (!allianceData.InAllianceBattle())
	    {
	        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AllianceBattleMatchFrame, false);
	        App.Game.GUIFrameMgr.Active((int)GUIFrameID.AllianceBattleMapFrame);
	        return;
	    }

	    HttpAllianceSender.SendPBAllianceWarMapMessage(0, (PBAllianceWarMap map) => { InitUI(map.response); });
	}
    
	/// <summary>
	/// Click handling for a formation slot. Empty or unknown cells end early. Opponent cells that
	/// cannot be attacked show one reason, checked in order: already attacked, then no hp left,
	/// then any other reason.
	/// </summary>
	private void OnMatchSlotClick(view.PBViewAllianceWarLayout.PBCell cell)
	{
	    PBViewAlliance alliance = App.Game.DataSysMgr.DataSysUser.ViewUser.alliance;

	    if (cell == null || cell.userId <= 0)
	    {
	        // nothing available on slot.
	        return;
	    }
	    else if (cell.userId == 1)
	    {
	        // currently nothing in this slot.
	        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2002"), 0f);
	        return;
	    }
	    else if (!selfAlliance && !cell.canAttack)
	    {
	        if (warMapData.attackedEnemy.Contains(cell.userId))
	        {
	            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1211"), 0f);
	        }
	        else if (cell.hp <= 0)
	        {
	            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1289"), 0f);
	        }
	        else
	        {
	            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2004"), 0f);
	        }
	        return;
	    }
	    // Closes any open opponent frame before requesting the player view, with the last argument
	    // set to false.
	    Action viewPlayer = () =>
	    {
	        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AllianceBattleOpponentFrame, false);
	        HttpAllianceSender.SendPBAllianceWarViewPlayer(cell.userId, warMapData.warId, false);
	    };

	    Action battleAttack = () =>
	    {
	        // An attack is refused unless the war is in the WAR_PK phase and the countdown is not
	        // waiting for the next phase. After that, it checks for attacks remaining and whether
	        // this player was already attacked, before entering the 3D alliance battle.
	        if (alliance.allianceSimple.warStatus != PBAllianceWarStatusType.WAR_PK || inWaitingState)
	        {
	            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2072"), 0f);
	        }
	        else
	        {
	            if (alliance.allianceSimple.warStatus == PBAllianceWarStatusType.FINISHED)
	            {
	                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1228"), 0f);
	            }
	            else if (warMapData.remainAttack <= 0)
	            {
	                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1227"), 0f);
	            }
	            else if (warMapData.attackedEnemy.Contains(cell.userId))
	            {
	                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1211"), 0f);
	            }
	            else
	            {
	                App.Game.GUIFrameMgr.PushStoreFrame();
	                Battle3DState.EnterBattle(Battle3DState.EBattleType.eAllianceBattle, null, true, false, true);
	            }
	        }
	    };

	    // Observers, and anyone clicking a cell of their own alliance, only view the player. A
	    // participant clicking an opponent first hands battleAttack to the opponent frame, then
	    // requests the view with the last argument set to true.
	    if (!selfInBattle)
	    {
	        viewPlayer();
	    }
	    else
	    {
	        if (selfAlliance)
	        {
	            viewPlayer();
	        }
	        else
	        {
	            AllianceBattleOpponentFrame.Instance.OnBattleAttack = battleAttack;
	            HttpAllianceSender.SendPBAllianceWarViewPlayer(cell.userId, warMapData.warId, true);
	        }
	    }
	}

	private void PrintLayout(PBViewAllianceWarLayout layout)
	{
	    StringBuilder sb = new StringBuilder();
	    sb.Append("alliance war layout: \n");
	    foreach (PBViewAllianceWarLayout.PBColumn column in layout.columns)
	    {
	        foreach (PBViewAllianceWarLayout.PBCell cell in column.cells)
	        {
	            sb.Append(" " + cell.userId + " ");
	        }
	        sb.Append("\n");
	    }
	}
	#endregion

	#region frame wrapper
	/// <summary>
	/// Copies the scene references and the enabled state from an XData wrapper on the same object,
	/// if there is one. LotteryItem components are added to the icon objects when they are missing.
	/// </summary>
	void Awake()
	{
	    XDataAllianceBattleMatchFrameWrapper wrapper = GetComponent<XDataAllianceBattleMatchFrameWrapper>();
	    if (wrapper != null)
	    {
	        enabled = wrapper.enabled;
	        AttackTimesObj = wrapper.AttackTimesObj;
	        AttackTimes = wrapper.AttackTimes;
	        LeftIcon = wrapper.LeftIcon.GetComponent<LotteryItem>();
	        if (LeftIcon == null)
	        {
	            LeftIcon = wrapper.LeftIcon.AddComponent<LotteryItem>();
	        }

	        LeftName = wrapper.LeftName;
	        LeftRank = wrapper.LeftRank;
	        RightIcon = wrapper.RightIcon.GetComponent<LotteryItem>();
	        if (RightIcon == null)
	        {
	            RightIcon = wrapper.RightIcon.AddComponent<LotteryItem>();
	        }

	        RightName = wrapper.RightName;
	        RightRank = wrapper.RightRank;
	        Timer = wrapper.Timer;
	        TimeObj = wrapper.TimeObj;
	        TimeDesc = wrapper.TimeDesc;
	        SelfStObj = wrapper.SelfStObj;
	        OpponentStObj = wrapper.OpponentStObj;
	        Slots = wrapper.Slots;
	        BattleItem = wrapper.BattleItem;
	        ColumnBonusLabels = wrapper.ColumnBonusLabels;
	        ObserverObj = wrapper.ObserverObj;

	    }
	}
	#endregion
}
