/*
 * Builds the sweep result list, with one round row per sweep round stacked down a scroll view and
 * an optional bonus reward grid below. Scroll steps are timed to follow the per-item delays.
 * SetData stores the response and arms a frame counter. Update counts the counter down and calls
 * RefreshUI on the third frame, then keeps counting to reset the scroll view and mark its panel
 * dirty a few frames later. RefreshUI marks AdventureSweepResultFrame.Instance as animating, and a
 * coroutine clears that flag once the last item's delay has passed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using view;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic;

public class AdventureSweepResultWrapper : MonoBehaviour {
	/// <summary>
	/// Per-item delay in seconds; every scheduled time below is a cumulative item count times this
	/// value.
	/// </summary>
	public const float SweepItemAnimationDelay = 0.15f;

	public AdventureSweepRound SweepRoundItem;
	public GameObject BonusRewardObj;
	public UIScrollView ScrollView;
	public UIGrid BonusRewardGrid;
	public GameObject RewardItem;
	public UITweener BonusTitleTweener;
	public XDataAdventureSweepResultWrapper baseType;
	List<rpc.PBInstanceSweepMessage.PBSweepReward> rewards;
	List<PBViewReward> bonusRewards;

	/// <summary>
	/// Frame countdown: a positive value means a rebuild is pending, and 0 down to -26 runs the
	/// follow-up scroll resets. Because it starts at 0, the follow-up also runs once after updates
	/// begin, even without SetData.
	/// </summary>
	int needsRefreshUIAfterFrame = 0;

	void Update()
	{
		if(needsRefreshUIAfterFrame > 0) {
			// Starting from 3, this reaches zero and rebuilds on the third Update after SetData.
			if(--needsRefreshUIAfterFrame == 0) {
				RefreshUI();
				ScrollView.ResetPosition();
			}
		}
		else if(needsRefreshUIAfterFrame > -26) {
			needsRefreshUIAfterFrame--;
			if(needsRefreshUIAfterFrame == -24) {
				ScrollView.ResetPosition();
			}
			else if(needsRefreshUIAfterFrame == -25) {
				this.ScrollView.GetComponent<UIPanel>().SetDirty();
			}
		}
	}

	/// <summary>
	/// Stacks count sample rows, each placed 30 units below the running offset, which then drops by
	/// the row height; heights 100 and 120 put the rows at -30 and -130.
	/// </summary>
	void GenerateMockupItems(int count)
	{
		float startY = 0f;
		for(int i = 0; i < count; i++) {
			GameObject obj = (GameObject)Instantiate(SweepRoundItem.gameObject);
			obj.SetActive(true);
			AdventureSweepRound round = obj.GetComponent<AdventureSweepRound>();
			round.GenerateMockupItems(i);
			round.transform.parent = this.ScrollView.transform;
			round.transform.ResetLocalTRS();
			round.transform.localPosition = new Vector3(0f, startY - 30, 0f);
			startY -= round.Height;
		}
		ScrollView.ResetPosition();
	}

	/// <summary>
	/// Waits delay seconds, then calls action with index; a null action just ends the coroutine.
	/// </summary>
	IEnumerator TimerCoroutine(System.Action<int> action, int index, float delay)
	{
		yield return new WaitForSeconds(delay);
		if(action != null) action(index);
	}

	void RefreshUI()
	{
		AdventureSweepResultFrame.Instance.IsAnimating = true;
		// Removes only the rows that carry AdventureSweepRound, so the bonus block and other
		// children stay.
		ScrollView.gameObject.RemoveChildrenWithComponent<AdventureSweepRound>(false);

		float startY = 0f;
		int subItemCount = 0;
		// amounts[k] is the summed height of the first k rows and indices[k] the number of items
		// in them; both start at 0. Rows of 2 and 3 items with heights 100 and 120 give indices
		// [0, 2, 5], amounts [0, 100, 220] and startY -220.
		List<float> amounts = new List<float>();
		List<int> indices = new List<int>();
		amounts.Add(0);
		indices.Add(0);
		for(int i = 0; i < rewards.Count; i++) {
			GameObject obj = (GameObject)Instantiate(SweepRoundItem.gameObject);
			obj.SetActive(true);
			AdventureSweepRound round = obj.GetComponent<AdventureSweepRound>();
			// Each row receives the number of items in the rows before it.
			round.SetData(rewards[i].reward, i + 1, subItemCount);
			subItemCount += rewards[i].reward.Count;
			round.transform.parent = this.ScrollView.transform;
			round.transform.ResetLocalTRS();
			round.transform.localPosition = new Vector3(0f, startY - 30, 0f);
			startY -= round.Height;
			amounts.Add(amounts[i] + round.Height);
			indices.Add(subItemCount);
		}

		BonusRewardGrid.gameObject.RemoveAllChildren();
		if(bonusRewards.Count > 0) {
			BonusTitleTweener.GetComponent<UISprite>().alpha = 0f;
			// The title starts only after all item delays, so 5 items start it after 0.75 s; the
			// bonus block sits 65 units below the last row.
			BonusTitleTweener.delay = subItemCount * SweepItemAnimationDelay;
			BonusTitleTweener.PlayForward();
			BonusRewardObj.SetActive(true);
			BonusRewardObj.transform.localPosition = new Vector3(0f, startY - 60 - 5, 0f);
			for(int i = 0; i < bonusRewards.Count; i++) {
				GameObject rewardObj = NGUITools.AddChild(BonusRewardGrid.gameObject, this.RewardItem);
				rewardObj.SetActive(true);
				LotteryItem lotteryItem = rewardObj.GetComponent<LotteryItem>();
				lotteryItem.RefreshRewardItem(bonusRewards[i], false);
				// The click handler reads the reward from the clicked object's own LotteryItem.
				UIEventListener.Get(rewardObj.gameObject).onClick = (go) => {
					PBViewUserReward reward = go.GetComponent<LotteryItem>().Reward;
					UIUtils.OnIconClickShowTips(reward.type, reward.level);
				};
			}
			BonusRewardGrid.repositionNow = true;
		}
		else {
			BonusRewardObj.SetActive(false);
		}

		bool hasBonus = bonusRewards.Count > 0;
		// Continuing the example with no bonus, step 1 at 0.3 s scrolls to max(0, (100-130)/100) =
		// 0 and step 2 at 0.75 s scrolls to (220-130)/100 = 0.9; a bonus adds 60 to the divisor.
		if(rewards.Count > 1) {
			for(int i = 1; i < indices.Count; i++) {
				StartCoroutine(TimerCoroutine((index) => {
					ScrollView.SetDragAmount(0f, Mathf.Max(0, (amounts[index] - 130) / (-startY - 120 + (hasBonus ? 60 : 0))), false);
				}, i, indices[i] * SweepItemAnimationDelay));
			}
		}
		
		// indices always holds its leading 0, so the delay is the total item count times 0.15 s,
		// or 0 with no rounds.
		StartCoroutine(TimerCoroutine((index) => {
			baseType.FinishIndicatorTweener.enabled = true;
			AdventureSweepResultFrame.Instance.IsAnimating = false;
		}, 0, indices.Count > 0 ? indices[indices.Count - 1] * SweepItemAnimationDelay : 1));
		
	}

	public void SetData(rpc.PBInstanceSweepMessage.PBResponse responseData)
	{
		this.rewards = responseData.result;
		this.bonusRewards = responseData.extraReward;

		// The rebuild is deferred to the Update countdown instead of being done here.
		needsRefreshUIAfterFrame = 3;

		ArtifactAdventureListFrame.Instance.CheckSweepResult(responseData);
	}

	void Awake()
	{
		// Keeps the XData component, because RefreshUI reads FinishIndicatorTweener from it.
		baseType = this.GetComponent<XDataAdventureSweepResultWrapper>();
		if(baseType != null) {
			this.enabled = baseType.enabled;
			if(baseType.SweepRoundItem != null) {
				// Adds an AdventureSweepRound to the template if it lacks one, because RefreshUI
				// reads that component from every clone.
				SweepRoundItem = baseType.SweepRoundItem.gameObject.GetComponent<AdventureSweepRound>();
				if(SweepRoundItem == null) {
					SweepRoundItem = baseType.SweepRoundItem.gameObject.AddComponent<AdventureSweepRound>();
				}
			}
			BonusRewardObj = baseType.BonusRewardObj;
			ScrollView = baseType.ScrollView;
			BonusRewardGrid = baseType.BonusRewardGrid;
			RewardItem = baseType.RewardItem;
			BonusTitleTweener = baseType.BonusTitleTweener;
		}
	}

}
