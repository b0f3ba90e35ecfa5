/*
 * Lets the user stake coins on one of two matched players. InitUI fills names, servers, bet counts
 * and coin totals from the bet-info message and CrossPvPBetFrame.Instance.BetPlayers, derives a
 * per-match coin limit from config, and locks the side opposite any existing stake. Edits in each
 * input box pass through onInputChange, which clamps the amount and stores it in leftBetNum or
 * rightBetNum. A bet button sends the stored amount. The reply goes back through RefreshUI, which
 * reruns InitUI, and marks the chosen player on the final-stage frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;

public class CrossPvPBetFrameWrapper:MonoBehaviour
{
	public UILabel LeftName;
	public UILabel LeftServer;
	public UILabel LeftBetCount;
	public UILabel LeftBetCoin;
	public UILabel RightName;
	public UILabel RightServer;
	public UILabel RightBetCount;
	public UILabel RightBetCoin;
	public UILabel BonusCoin;
	public UIInput LeftBetInput;
	public UIInput RightBetInput;
	public UnityEngine.GameObject LeftBet;
	public UnityEngine.GameObject RightBet;
	public CountDownLabel CountDownLabel;

	/// <summary>
	/// These hold the amounts accepted by onInputChange. The bet handlers send only positive values
	/// and zero them once the request is out.
	/// </summary>
	int leftBetNum;
	int rightBetNum;
	/// <summary>
	/// Index 0 is the left player and index 1 the right one, as InitUI and the bet handlers assume.
	/// </summary>
	List<view.PBViewForwardBattleVSTable> BetPlayers;
	/// <summary>
	/// Set in InitUI: a stake on one side locks the other, so rightCant follows leftHasBetGold and
	/// leftCant follows rightHasBetGold.
	/// </summary>
	bool rightCant;
	bool leftCant;
	long leftSeconds;
	float lastTimeSync;


	void Start ()
	{ 
	}

	public void RefreshUI(view.PBViewUserCurrentBetInfo data)
	{
		InitUI(data);
	}

	/// <summary>
	/// Wires the frame with fixed amounts instead of server data. The left box is disabled and only
	/// shows the limit toast on click, and both boxes clamp at 1000.
	/// </summary>
	public void InitUITest()
	{
		LeftBetInput.defaultText = string.Format(MultilanguageMgr.GetMutiText("text_2447"), 1000, 1000);
		RightBetInput.defaultText = string.Format(MultilanguageMgr.GetMutiText("text_2447"), 100, 1000);
		LeftBetInput.enabled = false;
		UIEventListener.Get(LeftBetInput.gameObject).onClick = delegate(GameObject obj)
		{
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2452"), 0);
		};
		EventDelegate.Add(LeftBetInput.onChange, () => {
            onInputChange(true, 1000);		
		});

		EventDelegate.Add(RightBetInput.onChange, () => {
            onInputChange(false, 1000);	
		});
	}

	/// <summary>
	/// Clamps the typed amount to limit, the coins still allowed on that side. Above it, the box is
	/// reset to limit with a toast; zero or negative clears the box and the stored amount.
	/// </summary>
	private void onInputChange(bool left, int limit)
	{
	    int betNum = 0;
		UIInput input = LeftBetInput; 
		if (!left)
		{
		    input = RightBetInput;
		}
		// The side's stored amount is cleared first, so an empty box, zero or text that does not
		// parse leaves nothing to bet.
		if (left) leftBetNum = 0; else rightBetNum = 0;
		int val;
		if (int.TryParse(input.value, out val))
        {
            // This runs only after TryParse has accepted the same text, so the conversion sees a
            // valid number.
            betNum = System.Convert.ToInt32(input.value);
            // Example: with limit 300, typing 500 rewrites the box to 300, stores 300 and shows
            // the toast.
            if (betNum > limit)
            {
                input.value = limit.ToString();
                betNum = limit;
                if (left)
                {
                    leftBetNum = betNum;
                }
                else
                {
                    rightBetNum = betNum;
                }
                LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2452"), 0);
            }
            else if (betNum <= 0)
            {
                // Zero or negative values empty the box; the stored amount stays at the 0 set
                // above.
                input.value = string.Empty;
            }
            else if (left)
            {
                leftBetNum = betNum;
            }
            else
            {
                rightBetNum = betNum;
            }
        }
	}

	public void InitUI(view.PBViewUserCurrentBetInfo data)
	{
		rightCant = data.leftHasBetGold > 0;
		leftCant = data.rightHasBetGold > 0;
		BetPlayers = LittleEmpire2.GameLogic.UI.CrossPvPBetFrame.Instance.BetPlayers;
		LeftName.text = BetPlayers[0].name;
		LeftServer.text = string.Format("({0})", BetPlayers[0].server);
		LeftBetCount.text = data.leftUserBetCount.ToString();
		LeftBetCoin.text = data.leftUserTotalGold.ToString();
		RightName.text = BetPlayers[1].name;
		RightServer.text = string.Format("({0})", BetPlayers[1].server);
		RightBetCount.text = data.rightUserBetCount.ToString();
		RightBetCoin.text = data.rightUserTotalGold.ToString();
		var globalConf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf;
		List<int> betGold = globalConf.forwardBetGold;

		// The limit is the forwardBetGold entry at the left player's win count, or 1024 when that
		// list is empty. For example, entries 100, 200, 400 and one win give 200.
		int limit = betGold.Count > 0 ? betGold[BetPlayers[0].wins.Count] : 1024;
        // An open box shows the coins already staked on that side and the room left (limit minus
        // that stake); a locked box shows a separate text.
        LeftBetInput.defaultText = leftCant ? MultilanguageMgr.GetMutiText("text_2511") : string.Format(MultilanguageMgr.GetMutiText("text_2447"), data.leftHasBetGold, limit - data.leftHasBetGold);
		RightBetInput.defaultText = rightCant ? MultilanguageMgr.GetMutiText("text_2511") : string.Format(MultilanguageMgr.GetMutiText("text_2447"), data.rightHasBetGold, limit - data.rightHasBetGold);
		// Disabling the collider and hiding the bet button keeps a locked side from taking input.
		LeftBetInput.GetComponent<BoxCollider>().enabled = !leftCant;
		RightBetInput.GetComponent<BoxCollider>().enabled = !rightCant;
		LeftBet.SetActive(!leftCant);
		RightBet.SetActive(!rightCant);
		// With no room left, the input is disabled and a click only shows the same toast used for
		// over-limit amounts.
		if (limit - data.leftHasBetGold <= 0)
		{
			LeftBetInput.enabled = false;
			UIEventListener.Get(LeftBetInput.gameObject).onClick = delegate(GameObject obj)
			{
				LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2452"), 0);
			};
		}
		if (limit - data.rightHasBetGold <= 0)
		{
			RightBetInput.enabled = false;
			UIEventListener.Get(RightBetInput.gameObject).onClick = delegate(GameObject obj)
			{
				LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2452"), 0);
			};
		}

        // The handlers capture this call's data, so each edit clamps to the room computed in this
        // refresh.
        EventDelegate.Add(LeftBetInput.onChange, () => {
            onInputChange(true, limit - data.leftHasBetGold);
        });

        EventDelegate.Add(RightBetInput.onChange, () => {
            onInputChange(false, limit - data.rightHasBetGold);
        });
		BonusCoin.text = globalConf.betWinnerGold.ToString();
		leftSeconds = App.Game.DataSysMgr.DataSysUser.GetCrossPvPBetLockLeftTime();

		// The callback given to InitLeftTime hides the countdown label's object when
		// CountDownLabel invokes it.
		CountDownLabel.InitLeftTime(leftSeconds, () => {
			CountDownLabel.gameObject.SetActive(false);
		});
	}

	public void OnCloseUI()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.CrossPvPBetFrame);
	}

	public void OnTipClick()
	{
		// The stored text holds line breaks as a backslash followed by n; Replace turns them into
		// real newlines.
		string desc = MultilanguageMgr.GetMutiText("text_2470").Replace("\\n", "\n");
		LittleEmpire2.GameLogic.UI.DescriptionDialogFrame.Instance.ShowDescriptionDialog(desc, string.Empty);
	}

	public void OnBetRecord()
	{
		LittleEmpire2.GameLogic.UI.CrossPvPBetRecordFrame.OpenFrame();
	}

	public void OnLeftBetClick()
	{
		// leftBetNum is zeroed as soon as the request is sent, so a second click before the reply
		// sends nothing.
		if (leftBetNum > 0)
		{
			long vsId = LittleEmpire2.GameLogic.UI.CrossPvPBetFrame.Instance.VsId;
			// On reply both boxes are emptied and deselected, the frame redraws from the returned
			// bet info, and the player is marked on the final-stage frame.
			LittleEmpire2.GameLogic.HttpMsgSender.HttpCrossPvpSender.SendPBForwardBattleBetMessage(BetPlayers[0].userId, vsId, leftBetNum, data => {
                LeftBetInput.value = string.Empty;
                RightBetInput.value = string.Empty;
                LeftBetInput.isSelected = false;
                RightBetInput.isSelected = false;
                RefreshUI(data);
				LittleEmpire2.GameLogic.UI.CrossPvPFinalStageFrame.Instance.AddBetIndicator(BetPlayers[0].userId);
				LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2539"), 0.0f);
            });
			leftBetNum = 0;
		}
	}

	public void OnRightBetClick()
	{
		if (rightBetNum > 0)
		{
			long vsId = LittleEmpire2.GameLogic.UI.CrossPvPBetFrame.Instance.VsId;
			// Mirrors OnLeftBetClick for the right player, index 1.
			LittleEmpire2.GameLogic.HttpMsgSender.HttpCrossPvpSender.SendPBForwardBattleBetMessage(BetPlayers[1].userId, vsId, rightBetNum, data => {
                LeftBetInput.value = string.Empty;
                RightBetInput.value = string.Empty;
                LeftBetInput.isSelected = false;
                RightBetInput.isSelected = false;
                RefreshUI(data);
				LittleEmpire2.GameLogic.UI.CrossPvPFinalStageFrame.Instance.AddBetIndicator(BetPlayers[1].userId);
				LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2539"), 0.0f);
            });
			rightBetNum = 0;
		}
	}

    private void Awake()
    {
        XDataCrossPvPBetFrameWrapper dataholder = GetComponent<XDataCrossPvPBetFrameWrapper>();
        if (dataholder != null)
        {
            this.enabled = dataholder.enabled;
            LeftName = dataholder.LeftName;
            LeftServer = dataholder.LeftServer;
            LeftBetCount = dataholder.LeftBetCount;
            LeftBetCoin = dataholder.LeftBetCoin;
            RightName = dataholder.RightName;
            RightServer = dataholder.RightServer;
            RightBetCount = dataholder.RightBetCount;
            RightBetCoin = dataholder.RightBetCoin;
            BonusCoin = dataholder.BonusCoin;
            LeftBetInput = dataholder.LeftBetInput;
            RightBetInput = dataholder.RightBetInput;
            LeftBet = dataholder.LeftBet;
            RightBet = dataholder.RightBet;
            CountDownLabel = dataholder.CountDownLabel;
        }
    }
}
