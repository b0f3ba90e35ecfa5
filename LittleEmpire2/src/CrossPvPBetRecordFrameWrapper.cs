/*
 * Lists the user's past bets, newest round first. InitUI sorts the records held by
 * CrossPvPBetRecordFrame.Instance, clears BetResultGrid and adds one initialized clone of
 * BetResultItem per record.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using view;

public class CrossPvPBetRecordFrameWrapper:MonoBehaviour
{
	public UnityEngine.GameObject BetResultGrid;
	public UnityEngine.GameObject BetResultItem;
	void Start ()
	{
	}

	public void InitUI()
	{
		List<PBViewForwardBattleBetInfo> records = LittleEmpire2.GameLogic.UI.CrossPvPBetRecordFrame.Instance.Records;
		// Sorts the shared list in place by descending round, so rounds 1, 3, 2 become 3, 2, 1.
		records.Sort((a, b) => 
		{
			return b.round - a.round;
		});
		// Clearing first keeps repeated calls from stacking rows.
		LittleEmpire2.UnityEx.GameObjectExtension.RemoveAllChildren(BetResultGrid);
		foreach (var bet in records)
		{
			GameObject bt = NGUITools.AddChild(BetResultGrid, BetResultItem);
			bt.SetActive(true);
			CrossPvPBetResultItem result = bt.GetComponent<CrossPvPBetResultItem>();
			result.InitUI(bet);
			// The stake shown is leftBetGold when positive, otherwise rightBetGold.
			result.ShowTitle(bet.round, bet.leftBetGold > 0 ? bet.leftBetGold : bet.rightBetGold, bet.acheiveGold);
		}
        // repositionNow makes the UIGrid lay out the new rows.
        BetResultGrid.GetComponent<UIGrid>().repositionNow = true;
	}

	public void OnCloseUI()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrossPvPBetRecordFrame);
	}

    private void Awake()
    {
        XDataCrossPvPBetRecordFrameWrapper dataholder = GetComponent<XDataCrossPvPBetRecordFrameWrapper>();
        if (dataholder != null)
        {
            this.enabled = dataholder.enabled;
            BetResultGrid = dataholder.BetResultGrid;
            BetResultItem = dataholder.BetResultItem;
        }
    }
}
