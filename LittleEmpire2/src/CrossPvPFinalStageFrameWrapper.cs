/*
 * Draws a 16-player knockout bracket and drives replays and betting from it. RequestStageInfo
 * fetches the match table into VSData and calls RefreshStageVSTable. That method reuses or creates
 * one row per player, colours bracket lines from each player's per-round results, shows the
 * champion, and marks the match nodes in RecoredObjs as replay, bettable or greyed. The openRecord
 * and betIndex values it computes decide in OnNodeClick whether a node opens a replay or the bet
 * frame, and findTwoWins picks a node's players from VSData. VSData must be loaded before
 * AddBetIndicator, OnNodeClick or a refresh runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.GameState;
using view;

public class CrossPvPFinalStageFrameWrapper:MonoBehaviour
{
	/// <summary>
	/// Bracket size; the node and line index maths assume 16 players, giving 8, 4, 2 and 1 matches
	/// per round.
	/// </summary>
	const int kPlayerCount = 16;
	const string kRecordSprite = "ui_panel_luxiang";
	const string kBetSprite = "ui_panel_chouma";
	public GameObject PlayerContainer;
	public GameObject LeftPlayer;
	public GameObject RightPlayer;
	public List<UISprite> WinLoseLines;
	public List<GameObject> RecoredObjs;
	public GameObject FormationButton;
	public Color WinColor;
	public Color LoseColor;
	public UILabel DayLabel;
	public UILabel RoundTime;
	public GameObject Winner;
	public GameObject TimeObj;

    private rpc.PBForwardBattleVSTableMessage.PBResponse VSData;
	/// <summary>
	/// Rows are kept across refreshes and reused by position; new ones are created only when the
	/// table is longer than the kept list.
	/// </summary>
	private List<GameObject> playerObjs = new List<GameObject>();
    /// <summary>
    /// Set by RefreshStageVSTable: nodes below openRecord belong to rounds already played, and
    /// nodes from openRecord up to betIndex belong to the next round.
    /// </summary>
    private int openRecord;
    private int betIndex;
	void Start ()
	{
	}

	/// <summary>
	/// A repeated uid changes nothing; a new one is stored and the table redrawn so that row's bet
	/// marker shows.
	/// </summary>
	public void AddBetIndicator(long uid)
	{
		if (!VSData.bettedUser.Contains(uid))
		{
			VSData.bettedUser.Add(uid);
			RefreshStageVSTable(VSData.vs);	
		}
	}

	public void RequestStageInfo()
	{
		LittleEmpire2.GameLogic.HttpMsgSender.HttpCrossPvpSender.SendPBForwardBattleVSTableMessage(res => 
		{
			VSData = res;
			RefreshStageVSTable(res.vs);
		});
	}

	/// <summary>
	/// Fills VSData with 16 placeholder players and random results for one to four rounds, then
	/// draws them.
	/// </summary>
	private void TestUI()
	{
		VSData = new rpc.PBForwardBattleVSTableMessage.PBResponse();
		List<PBViewForwardBattleVSTable> players = new List<PBViewForwardBattleVSTable>();
		for (int i = 0; i < kPlayerCount; i++)
		{
			PBViewForwardBattleVSTable data = new PBViewForwardBattleVSTable();
			data.name = "player " + i;
			data.server = "server " + i;
			players.Add(data);
		}
		// win/lose
		int totalRound = UnityEngine.Random.Range(1, 5);
		for (int round = 0; round < totalRound; round++)
		{
			// Block size doubles each round. In each block only players without a loss compete,
			// and the first two of them get a win and a loss.
			int rounds = (int)Mathf.Pow(2, round+1);
			for (int idx = 0; idx < players.Count; )
			{
				List<PBViewForwardBattleVSTable> games = new List<PBViewForwardBattleVSTable>();
				for (int i = idx; i < idx + rounds; ++i)
				{
					PBViewForwardBattleVSTable data = players[i];
					bool iswin = data.wins.Count > 0 ? data.wins.Last() : true;
					if (iswin)
					{
						games.Add(data);
					}
				}
				bool playerWin = UnityEngine.Random.Range(0, 2) == 0 ? false : true;
				games[0].wins.Add(playerWin);
				games[1].wins.Add(!playerWin);
				idx += rounds;
			}
		}
		VSData.vs.AddRange(players);
		RefreshStageVSTable(players);
	}

	public void RefreshStageVSTable(List<PBViewForwardBattleVSTable> vsTable)
	{
		FormationButton.SetActive(false);
		int maxWin = 0;
		PBViewForwardBattleVSTable winner = null;
		// Rows are spaced by the height of the LeftPlayer widget.
		float space = LeftPlayer.GetComponent<UIWidget>().height;
		for (int i = 0; i < vsTable.Count; ++i)
		{
			PBViewForwardBattleVSTable data = vsTable[i];
			// Players 0-7 use the left prefab and 8-15 the right one.
			GameObject prefab = i < 8 ? LeftPlayer : RightPlayer;
			GameObject playerObj = i < playerObjs.Count ? playerObjs[i] : null;
			if (playerObj == null)
			{
				playerObj = NGUITools.AddChild(PlayerContainer, prefab);
				playerObj.SetActive(true);
				playerObjs.Add(playerObj);
			}
			CrossPvPFinalStagePlayer player = playerObj.GetComponent<CrossPvPFinalStagePlayer>();
			player.InitUI(data);
			player.BetObj.SetActive(VSData.bettedUser.Contains(data.userId));
			// update player pos
			int idx = i % 8;
			// Each row sits below its prefab's position by its place in the column: player 10 uses
			// the right prefab and drops by 2 heights.
			Vector3 pos = prefab.transform.localPosition;
			pos.y -= idx * space;
			playerObj.transform.localPosition = pos;
			// update lines
			maxWin = Math.Max(maxWin, data.wins.Count);
			for (int w = 0; w < data.wins.Count; w++)
			{
				int lineIdx = calcLineIndex(w, i);
				WinLoseLines[lineIdx].color = data.wins[w] ? WinColor : LoseColor;
			}
			// Four results ending in a win mark the champion.
			if (data.wins.Count == 4 && data.wins.Last() == true)
			{
				winner = data;
			}
			// formation
			if (data.userId == App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.id)
			{
				// The formation button shows only on the current user's row while they have no
				// result yet or won their last match.
				if (data.wins.Count <= 0 || data.wins.Last() == true)
				{
					FormationButton.SetActive(true);
				}
			}
		}
		if (maxWin == 4 && winner != null)
		{
			Winner.SetActive(true);
			Winner.GetComponent<PlayerIcon>().InitUI(winner.icon, winner.name, winner.server, 0, winner.quality);
		}
		else
		{
			Winner.SetActive(false);
		}

		// update records
		openRecord = getRecordCountByRound(maxWin);
		// With maxWin = 1, openRecord is 8 and betIndex is 12. Nodes 0-7 then offer replays, 8-11
		// use the bet sprite with its tween, and 12 upward are greyed.
		betIndex = getRecordCountByRound(maxWin+1);
		for (int i = 0; i < RecoredObjs.Count; i++)
		{
			UISprite spr = RecoredObjs[i].GetComponent<UISprite>();
			spr.SetSpriteInGray(betIndex <= i);
			UITweener tween = RecoredObjs[i].GetComponent<UITweener>();
			if (openRecord <= i && i < betIndex)
			{
				spr.spriteName = kBetSprite;
				tween.enabled = true;
			}
			else
			{
				spr.spriteName = kRecordSprite;
				tween.enabled = false;
			}
		}

		// UI Battle Time
		long nextRoundSec = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.GetCrossPvPNextRoundTime();
		DateTime bt = LittleEmpire2.Base.Util.SysUtil.ServerLongToDateTime(nextRoundSec/1000);
		DateTime utcNow = DateTime.UtcNow;
		// The day text depends only on whether the next round's day of month equals today's day of
		// month in UTC.
		if (bt.Day == utcNow.Day)
		{
			DayLabel.text = MultilanguageMgr.GetMutiText("text_2484");
		}
		else
		{
			DayLabel.text = MultilanguageMgr.GetMutiText("text_2485");
		}
		RoundTime.text = bt.ToLocalTime().ToString("HH:mm");

		view.ViewForwardBattle dataForwardBattle = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.forwardBattle;
		bool gameOver = dataForwardBattle.state == 7;
		TimeObj.SetActive(!gameOver);
	}

	/// <summary>
	/// Counts the matches in the first round rounds: 0 for round 0, then 8, 12, 14, 15 for rounds 1
	/// to 4.
	/// </summary>
	int getRecordCountByRound(int round)
	{
		int count = 0;
		for (int i = 0; i < round; i++)
		{
			count += kPlayerCount / (int)Mathf.Pow(2, i + 1);
		}
		return count;
	}

	int calcLineIndex(int round, int index)
	{
		// calc index for cur round
		int pos = index / (int)Mathf.Pow(2, round);
		for (int r = 1; r <= round; r++)
		{
			// calc index sum for previous rounds
			pos += kPlayerCount / (int)Mathf.Pow(2, r - 1);
		}
		return pos;
	}

	public void OnChangeFormationClick()
	{
		long lockLeftTime = App.Game.DataSysMgr.DataSysUser.GetCrossPvPBetLockLeftTime();
		// A negative remaining lock time ends here with a toast.
		if (lockLeftTime < 0)
		{
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2561"), 0.0f);
			return;
		}
		// The store frame is pushed before the formation editor opens; the saved formation is sent
		// through the callback.
		App.Game.GUIFrameMgr.PushStoreFrame();
		PBViewForwardBattleUser user = App.Game.DataSysMgr.DataSysUser.ViewUser.forwardBattleUser;
		LittleEmpire2.GameLogic.GameState.Battle3DState.SaveFormationBattle(user.topLayout, (formation) => {
			LittleEmpire2.GameLogic.HttpMsgSender.HttpCrossPvpSender.SendPBForwardBattleLayoutMessage(formation);
		});
	}

	public void OnRewardClick()
	{
		App.Game.GUIFrameMgr.Active((int)GUIFrameID.CrossPvpRewardsFrame);
	}

	public void OnCrossHallClick()
	{
		App.Game.GUIFrameMgr.Active((int)GUIFrameID.CrossPvPStarsFrame);
	}

	public void OnCloseUI()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrossPvPFinalStageFrame);
	}

	/// <summary>
	/// Node numbers follow getRecordCountByRound: played nodes open a replay, next-round nodes open
	/// the bet frame, and nodes from betIndex upward do nothing.
	/// </summary>
	public void OnNodeClick(int idx)
	{
		// playing
		if (idx < openRecord)
		{
			List<PBViewForwardBattleVSTable> vs = findTwoWins(idx);
			LittleEmpire2.GameLogic.HttpMsgSender.HttpCrossPvpSender.SendPBForwardBattleVSReplayMessage(VSData.visId[idx], vs); 
		}
		// bet
		else if (idx < betIndex)
		{
			long lockLeftTime = App.Game.DataSysMgr.DataSysUser.GetCrossPvPBetLockLeftTime();
			if (lockLeftTime < 0)
			{
				LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2560"), 0.0f);
				return;
			}
			List<PBViewForwardBattleVSTable> vs = findTwoWins(idx);
			// BetPlayers is set before the request, and VsId and Data before the frame is
			// activated, so the bet frame reads them once open.
			LittleEmpire2.GameLogic.UI.CrossPvPBetFrame.Instance.BetPlayers = vs; 
			LittleEmpire2.GameLogic.HttpMsgSender.HttpCrossPvpSender.SendPBForwardBattleBetInfoMessage(VSData.visId[idx], data => {
				LittleEmpire2.GameLogic.UI.CrossPvPBetFrame.Instance.VsId = VSData.visId[idx]; 
				LittleEmpire2.GameLogic.UI.CrossPvPBetFrame.Instance.Data = data; 
				// open frame
				App.Game.GUIFrameMgr.Active((int)GUIFrameID.CrossPvPBetFrame);
			});
		}
	}

	List<PBViewForwardBattleVSTable> findTwoWins(int record)
	{
		int round = 0;
		// Peels off 8, 4, 2, 1 while possible to split the node into a round and a match within
		// it. Node 9 gives round 1, match 1, players 4-7; node 3 gives round 0, players 6-7.
		for (int i = 3; i >= 0; i--)
		{
			int sub = (int)Mathf.Pow(2, i);
			// wins
			if (record / sub > 0)
			{
				record -= sub;
				round++;
			}
			else
			{
				break;
			}
		}
		int subRound = (int)Mathf.Pow(2, round + 1);
		int start = record * subRound;
		int end = (record + 1) * subRound;
		view.ViewForwardBattle dataForwardBattle = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.forwardBattle;
		// The expression works out to round - 1, the round whose result decided who reached this
		// match. For round 0 it is -1 and every player in the block is kept.
		int currentRound = dataForwardBattle.round - (dataForwardBattle.round - round) - 1;
		List<PBViewForwardBattleVSTable> vs = new List<PBViewForwardBattleVSTable>();
		for (int i = start; i < end; i++)
		{
			PBViewForwardBattleVSTable data = VSData.vs[i];
			if (data.wins.Count <= currentRound)
			{
				continue;
			}
			// Players whose results stop before that round are skipped above; the rest stay only
			// if that round was a win.
			bool iswin = currentRound >= 0 ? data.wins[currentRound] : true;
			if (iswin)
			{
				vs.Add(data);
			}
		}
		return vs;
	}

	public void OnTipClick()
	{
		string desc = MultilanguageMgr.GetMutiText("text_2469").Replace("\\n", "\n");
		LittleEmpire2.GameLogic.UI.DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
	}

	private void Awake()
	{
        XDataCrossPvPFinalStageFrameWrapper dataholder = GetComponent<XDataCrossPvPFinalStageFrameWrapper>();
        if (dataholder != null)
        {
            this.enabled = dataholder.enabled;
            PlayerContainer = dataholder.PlayerContainer;
            LeftPlayer = dataholder.LeftPlayer;
            RightPlayer = dataholder.RightPlayer;
            WinLoseLines = dataholder.WinLoseLines;
            RecoredObjs = dataholder.RecoredObjs;
            FormationButton = dataholder.FormationButton;
            WinColor = dataholder.WinColor;
            LoseColor = dataholder.LoseColor;
            DayLabel = dataholder.DayLabel;
            RoundTime = dataholder.RoundTime;
            Winner = dataholder.Winner;
            TimeObj = dataholder.TimeObj;
        }
	}
}
