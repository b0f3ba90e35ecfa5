/*
 * Builds one row of a ranking reward list: a rank label plus one cloned icon per reward in a
 * rule's package, laid out under an NGUI grid. Awake copies the label, template and grid
 * references from a sibling XDataRankRewardItem component if one exists. Each InitRankRewardItem
 * call first destroys the icons made by the previous call, so the row can be refilled with another
 * rule.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

public class RankRewardItem : MonoBehaviour
{
	private UILabel Rank;

	private GameObject Item;

	private GameObject Grid;

	/// <summary>
	/// Clones created by the last InitRankRewardItem, keyed by their position 0..n-1 in the reward
	/// list; ClearObjs empties it.
	/// </summary>
	private Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void ClearObjs()
	{
		if (this.Objs.Count == 0)
		{
			return;
		}
		// DestroyImmediate removes each clone at once rather than at the end of the frame, so old
		// icons are gone before new ones are added to the grid.
		using (Dictionary<int, GameObject>.ValueCollection.Enumerator enumerator = this.Objs.Values.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				GameObject current = enumerator.Current;
				UnityEngine.Object.DestroyImmediate(current);
			}
		}
		// Clearing the map lets indices restart at 0; without it, Add would throw on the duplicate
		// key.
		this.Objs.Clear();
	}

	public void InitRankRewardItem(userconfigs.PBActivityRuleConf RConf, bool IsMyRewards)
	{
		this.ClearObjs();
		// The bounds are compared and shown as strings, so "4" and "10" display as "4 - 10", while
		// equal bounds show a single rank.
		if (RConf.value2 != RConf.value3)
		{
			this.Rank.text = RConf.value2 + " - " + RConf.value3;
		}
		else
		{
			this.Rank.text = RConf.value2;
		}
		// For the player's own reward row, a localized text replaces the rank text set just above.
		if (IsMyRewards)
		{
			this.Rank.text = MultilanguageMgr.GetMutiText("text_1885");
		}
		int rewardIndex = 0;
		foreach (view.PBViewReward reward in RConf.packageMessage.rewards)
		{
			// Each clone copies the template's active state, so it is activated explicitly before
			// use.
			GameObject rewardIcon = UnityEngine.Object.Instantiate<GameObject>(this.Item);
			rewardIcon.SetActive(true);
			// Setting parent keeps the world transform, so local position and scale are reset
			// afterwards to sit cleanly in the grid cell.
			rewardIcon.transform.parent = this.Grid.transform;
			rewardIcon.transform.localPosition = Vector3.zero;
			rewardIcon.transform.localScale = Vector3.one;
			this.Objs.Add(rewardIndex, rewardIcon);
			rewardIndex++;
			// The component is added if the template lacks it, so each clone can always be filled.
			LotteryItem lotteryItem = rewardIcon.GetComponent<LotteryItem>();
			if (lotteryItem == null)
			{
				lotteryItem = rewardIcon.AddComponent<LotteryItem>();
			}
			lotteryItem.RefreshItemByGid(reward.type, reward.level, reward.count, -1);
			lotteryItem.SetLvVisible(false);
			lotteryItem.SetNumberVisible(true);
			ItemFrame itemFrame = rewardIcon.GetComponent<ItemFrame>();
			if (itemFrame == null)
			{
				itemFrame = rewardIcon.AddComponent<ItemFrame>();
			}
			itemFrame.SetItem(reward.type, reward.level);
			rewardIcon.SetActive(true);
		}
		UIGrid grid = this.Grid.GetComponent<UIGrid>();
		// Asks the UIGrid to lay out its children again on its next update, picking up the icons
		// added in this call.
		grid.repositionNow = true;
	}

	private void Awake()
	{
		XDataRankRewardItem component = base.GetComponent<XDataRankRewardItem>();
		if (component != null)
		{
			base.enabled = component.enabled;
			this.Grid = component.Grid;
			this.Item = component.Item;
			this.Rank = component.Rank;
			return;
		}
	}
}
