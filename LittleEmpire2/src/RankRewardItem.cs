using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of a ranking reward list: a rank range label plus one cloned reward icon per reward in
/// the rule.
/// </summary>
public class RankRewardItem : MonoBehaviour
{
	private UILabel Rank;

	private GameObject Item;

	private GameObject Grid;

	private Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Destroys every clone made by the previous init so repeated inits do not stack icons in the
	/// grid.
	/// </summary>
	private void ClearObjs()
	{
		if (this.Objs.Count == 0)
		{
			return;
		}
		using (Dictionary<int, GameObject>.ValueCollection.Enumerator enumerator = this.Objs.Values.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				GameObject current = enumerator.Current;
				UnityEngine.Object.DestroyImmediate(current);
			}
		}
		this.Objs.Clear();
	}

	public void InitRankRewardItem(userconfigs.PBActivityRuleConf RConf, bool IsMyRewards)
	{
		this.ClearObjs();
		// value2 and value3 are the rank bounds; equal bounds show a single rank, e.g. "4 - 10"
		// versus "3".
		if (RConf.value2 != RConf.value3)
		{
			this.Rank.text = RConf.value2 + " - " + RConf.value3;
		}
		else
		{
			this.Rank.text = RConf.value2;
		}
		// The player's own row replaces the rank text entirely, overriding whichever form was set
		// above.
		if (IsMyRewards)
		{
			this.Rank.text = MultilanguageMgr.GetMutiText("text_1885");
		}
		// Running index used only as the dictionary key, so keys are 0..n-1 in reward order.
		int num = 0;
		foreach (view.PBViewReward current in RConf.packageMessage.rewards)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.Item);
			gameObject.SetActive(true);
			// Set parent before resetting local position and scale so the reset applies in grid
			// space.
			gameObject.transform.parent = this.Grid.transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			this.Objs.Add(num, gameObject);
			num++;
			LotteryItem component = gameObject.GetComponent<LotteryItem>();
			if (component == null)
			{
				component = gameObject.AddComponent<LotteryItem>();
			}
			component.RefreshItemByGid(current.type, current.level, current.count, -1);
			component.SetLvVisible(false);
			component.SetNumberVisible(true);
			ItemFrame itemFrame = gameObject.GetComponent<ItemFrame>();
			if (itemFrame == null)
			{
				itemFrame = gameObject.AddComponent<ItemFrame>();
			}
			itemFrame.SetItem(current.type, current.level);
			gameObject.SetActive(true);
		}
		// Ask the grid to lay out the new children on its next update.
		UIGrid component2 = this.Grid.GetComponent<UIGrid>();
		component2.repositionNow = true;
	}

	/// <summary>
	/// Wiring comes from the companion XData component; without it the references stay null and
	/// init will throw.
	/// </summary>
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
