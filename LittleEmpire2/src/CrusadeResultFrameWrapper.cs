/*
 * Shows crusade battle rewards and closes itself. SetData replaces the stored list, and when the
 * list is non-null, RefreshUI sends two specific reward types to the coin and medal labels. For
 * every other reward, it adds a LotteryItem to rewardGrid. Start launches a coroutine that closes
 * the frame after 3.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;

public class CrusadeResultFrameWrapper : MonoBehaviour
{
	public GameObject RewardItem;
	public Transform ItemGroupTrans;
	
	public UIGrid rewardGrid;
    public UILabel CoinLabel;
	public UILabel MedalLabel;
	
	private List<PBViewReward> rewards = new List<PBViewReward>();
	
    void Awake()
    {
        XDataCrusadeResultFrameWrapper anXDataCrusadeResultFrameWrapper = this.GetComponent<XDataCrusadeResultFrameWrapper>();
		
		if(anXDataCrusadeResultFrameWrapper != null)
		{
			base.enabled = anXDataCrusadeResultFrameWrapper.enabled;
			
			this.ItemGroupTrans = anXDataCrusadeResultFrameWrapper.ItemGroupTrans;
			this.rewardGrid = anXDataCrusadeResultFrameWrapper.rewardGrid;
			this.RewardItem = anXDataCrusadeResultFrameWrapper.RewardItem;
			this.CoinLabel = anXDataCrusadeResultFrameWrapper.CoinLabel;
			this.MedalLabel = anXDataCrusadeResultFrameWrapper.MedalLabel;
		}
    }
	
	void Start()
	{
		StartCoroutine(AutoClose());
	}
	
	void Update()
	{

	}
	
	private void RefreshUI()
	{
		// A type that repeats overwrites its label, so the last matching entry wins. Every other
		// reward adds one new grid item.
		for(int i = 0; i < rewards.Count; i++)
		{
			PBViewReward reward = rewards[i];
			if(reward.type == 98000001)
			{
				CoinLabel.text = reward.count.ToString();
			}else if(reward.type == 98000016)
			{
				MedalLabel.text = reward.count.ToString();
			}else
			{
				GameObject go = NGUITools.AddChild(rewardGrid.gameObject, RewardItem);
				go.SetActive(true);
				go.GetComponent<LotteryItem>().RefreshRewardItem(reward, false);
			}
		}
	}
	
	IEnumerator AutoClose()
	{
        // WaitForSeconds uses scaled time, so a time scale of 0 would hold the frame open.
        yield return new WaitForSeconds(3.5f);
		CrusadeResultFrame.Instance.RewardFrameClose();
	}
	
	public void SetTitle()
	{
	}
	
	public void SetData(List<PBViewReward> rewards)
	{
		this.rewards.Clear();
		// A null list leaves the stored list empty and skips RefreshUI, so the labels keep their
		// earlier text.
		if(rewards != null)
		{
			this.rewards.AddRange(rewards);
			RefreshUI();
		}
	}
}
