/*
 * Fills a fixed set of preview slots from a list of rewards: slot i shows reward i, and slots past
 * the end of the list are hidden. Awake can take the slot array from a sibling
 * XDataRecruitPreviewConatiner component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RecruitPreviewConatiner : MonoBehaviour
{
	public GameObject[] Items;

	private void InitiateByData(object data)
	{
		// The data argument must be a List of PBViewReward; any other type makes the cast throw.
		List<view.PBViewReward> list = (List<view.PBViewReward>)data;
		for (int i = 0; i < this.Items.Length; i++)
		{
			if (i < list.Count)
			{
				this.Items[i].SetActive(true);
				this.Items[i].GetComponent<LotteryItem>().RefreshRewardItem(list[i], false);
			}
			else
			{
				this.Items[i].SetActive(false);
			}
		}
		// Turning the object off and on again runs OnDisable and OnEnable on it and its children
		// after the slots change.
		base.gameObject.SetActive(false);
		base.gameObject.SetActive(true);
	}

	private void Awake()
	{
		XDataRecruitPreviewConatiner component = base.GetComponent<XDataRecruitPreviewConatiner>();
		if (component != null)
		{
			base.enabled = component.enabled;
			this.Items = component.Items;
			return;
		}
	}
}
